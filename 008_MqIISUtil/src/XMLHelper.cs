using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using System;

namespace MqIISUtil
{
    public class XMLHelper
    {
        /// <summary>
        /// Encodes with no byte order mark, matching the decode in DeserializeObject.
        /// </summary>
        private static string UTF8ByteArrayToString(byte[] characters)
        {
            //Converts UTF-8 bytes to a string

            UTF8Encoding encoding = new UTF8Encoding();
            System.String constructedString = encoding.GetString(characters);
            return (constructedString);
        }//UTF8ByteArrayToString

        private static Byte[] StringToUTF8ByteArray(string pXmlString)
        {
            //Converts a string to UTF-8 bytes

            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }//StringToUTF8ByteArray

        #region Serialization and Deserialization
        /// <summary>
        /// Method to convert a custom Object to XML string
        /// </summary>
        /// <param name="obj">Object that is to be serialized to XML</param>
        /// <returns>XML string</returns>
        public static string SerializeObject<T>(T obj)
        {
            //
            // Serializes the object to a XML string
            //
            string xmlString = null;

            // Encoding.UTF8 writes a byte order mark, so the returned string may begin with U+FEFF
            // before the XML declaration.
            MemoryStream memoryStream = new MemoryStream();
            XmlSerializer xs = new XmlSerializer(typeof(T));
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
            xs.Serialize(xmlTextWriter, obj);
            // BaseStream is the same MemoryStream; ToArray reads the whole buffer whatever the
            // position.
            memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
            xmlString = UTF8ByteArrayToString(memoryStream.ToArray());
            return xmlString;
        }//SerializeObject

        /// <summary>
        /// Reconstruct an object from an XML string
        /// </summary>
        /// <param name="xml">XML string to deserialize</param>
        /// <returns>The reconstructed object</returns>
        public static T DeserializeObject<T>(string xml)
        {

            // The constructor builds a serializer for T each call; the type must be public with a
            // parameterless constructor.
            XmlSerializer xs = new XmlSerializer(typeof(T));
            MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(xml));            
            // This writer is never used; the serializer reads straight from the memory stream.
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);            
            // Malformed XML or a root element that does not match T raises
            // InvalidOperationException.
            return (T)xs.Deserialize(memoryStream);
        }//DeserializeObject
        #endregion
    }
}
