// Stand-in for Microsoft.Web.Administration's configuration classes (IIS's own API, which needs
// IIS). Every element is a live XML element of applicationHost.config or a web.config; a section
// read through an application's web configuration also sees the values set above it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public enum OverrideMode
    {
        Inherit,
        Allow,
        Deny
    }

    /// <summary>
    /// One configuration file: applicationHost.config or an application's web.config.
    /// </summary>
    public class Configuration
    {
        #region "   Declarations    "
        internal readonly ServerManager m_objServer;
        internal readonly XmlDocument m_xmlDoc = new XmlDocument();
        internal readonly string m_strFile;
        /// <summary>Location path ("Site/App") of a web.config; null for applicationHost.config.</summary>
        private readonly string m_strLocationPath;
        internal bool m_blnChanged;
        #endregion

        internal Configuration(ServerManager objServer, string strFile, string strLocationPath, string strNewXml)
        {
            m_objServer = objServer;
            m_strFile = strFile;
            m_strLocationPath = strLocationPath;
            if (File.Exists(strFile))
                m_xmlDoc.Load(strFile);
            else
                m_xmlDoc.LoadXml(strNewXml);
        }

        #region "   Methods    "
        public ConfigurationSection GetSection(string strSectionPath)
        {
            return GetSection(strSectionPath, null);
        }

        /// <summary>
        /// The section at a location path ("Site" or "Site/App") of this file, created when absent.
        /// </summary>
        public ConfigurationSection GetSection(string strSectionPath, string strLocationPath)
        {
            XmlElement xmlRoot = m_xmlDoc.DocumentElement;
            if (strLocationPath != null)
            {
                XmlElement xmlLocation = null;
                foreach (XmlElement xmlItem in xmlRoot.SelectNodes("location"))
                    if (xmlItem.GetAttribute("path") == strLocationPath)
                        xmlLocation = xmlItem;
                if (xmlLocation == null)
                {
                    xmlLocation = (XmlElement)xmlRoot.AppendChild(m_xmlDoc.CreateElement("location"));
                    xmlLocation.SetAttribute("path", strLocationPath);
                }
                xmlRoot = xmlLocation;
            }
            ConfigurationSection objSection = ConfigurationElement.Wrap<ConfigurationSection>(this, Descend(xmlRoot, strSectionPath, true));
            if (m_strLocationPath != null)
                objSection.m_lstInherited = m_objServer.GetApplicationHostConfiguration().InheritedSections(strSectionPath, m_strLocationPath);
            return objSection;
        }

        /// <summary>
        /// The section at the top of this file and at every location above the path, farthest first.
        /// </summary>
        private List<XmlElement> InheritedSections(string strSectionPath, string strLocationPath)
        {
            List<KeyValuePair<string, XmlElement>> lstFound = new List<KeyValuePair<string, XmlElement>>();
            lstFound.Add(new KeyValuePair<string, XmlElement>("", Descend(m_xmlDoc.DocumentElement, strSectionPath, false)));
            foreach (XmlElement xmlLocation in m_xmlDoc.DocumentElement.SelectNodes("location"))
            {
                string strPath = xmlLocation.GetAttribute("path").Trim('/');
                if (strPath == "" || string.Equals(strLocationPath, strPath, StringComparison.OrdinalIgnoreCase) || strLocationPath.StartsWith(strPath + "/", StringComparison.OrdinalIgnoreCase))
                    lstFound.Add(new KeyValuePair<string, XmlElement>(strPath, Descend(xmlLocation, strSectionPath, false)));
            }
            lstFound.Sort((objA, objB) => objA.Key.Length.CompareTo(objB.Key.Length));
            return lstFound.FindAll(objPair => objPair.Value != null).ConvertAll(objPair => objPair.Value);
        }

        /// <summary>
        /// Follows a "a/b/c" path of child elements; creates the missing ones when blnCreate is set.
        /// </summary>
        internal static XmlElement Descend(XmlElement xmlParent, string strPath, bool blnCreate)
        {
            foreach (string strName in strPath.Split('/'))
            {
                XmlElement xmlChild = xmlParent[strName];
                if (xmlChild == null && !blnCreate)
                    return null;
                xmlParent = xmlChild ?? (XmlElement)xmlParent.AppendChild(xmlParent.OwnerDocument.CreateElement(strName));
            }
            return xmlParent;
        }

        /// <summary>
        /// Writes the file, and its folder when missing, if anything in it was changed.
        /// </summary>
        internal void Save()
        {
            if (!m_blnChanged)
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(m_strFile)));
            using (XmlWriter xmlWriter = XmlWriter.Create(m_strFile, new XmlWriterSettings { Indent = true }))
                m_xmlDoc.Save(xmlWriter);
            m_blnChanged = false;
        }
        #endregion
    }

    public class ConfigurationAttribute
    {
        internal ConfigurationAttribute(object objValue)
        {
            Value = objValue;
        }

        public object Value { get; private set; }
    }

    public class ConfigurationElement
    {
        #region "   Declarations    "
        internal Configuration m_objConfig;
        internal XmlElement m_xmlElement;
        /// <summary>The same element in the files above, farthest first (sections of a web configuration only).</summary>
        internal List<XmlElement> m_lstInherited = new List<XmlElement>();
        #endregion

        #region "   Methods    "
        internal static T Wrap<T>(Configuration objConfig, XmlElement xmlElement) where T : ConfigurationElement, new()
        {
            return new T { m_objConfig = objConfig, m_xmlElement = xmlElement };
        }

        /// <summary>
        /// A child element, created when absent.
        /// </summary>
        internal T GetChild<T>(string strName) where T : ConfigurationElement, new()
        {
            return Wrap<T>(m_objConfig, Configuration.Descend(m_xmlElement, strName, true));
        }

        public object this[string strName]
        {
            get { return GetAttributeValue(strName); }
            set { SetAttributeValue(strName, value); }
        }

        public ConfigurationAttribute GetAttribute(string strName)
        {
            return new ConfigurationAttribute(GetAttributeValue(strName));
        }

        /// <summary>
        /// The value set on this element, else the nearest one set above it; null when none is.
        /// </summary>
        public object GetAttributeValue(string strName)
        {
            if (m_xmlElement.HasAttribute(strName))
                return m_xmlElement.GetAttribute(strName);
            for (int i = m_lstInherited.Count - 1; i >= 0; i--)
                if (m_lstInherited[i].HasAttribute(strName))
                    return m_lstInherited[i].GetAttribute(strName);
            return null;
        }

        public void SetAttributeValue(string strName, object objValue)
        {
            m_xmlElement.SetAttribute(strName, objValue is bool ? objValue.ToString().ToLowerInvariant() : Convert.ToString(objValue, CultureInfo.InvariantCulture));
            m_objConfig.m_blnChanged = true;
        }

        public ConfigurationElementCollection GetCollection(string strName)
        {
            ConfigurationElementCollection objCollection = GetChild<ConfigurationElementCollection>(strName);
            objCollection.m_lstInherited = m_lstInherited.ConvertAll(xmlItem => xmlItem[strName]).FindAll(xmlItem => xmlItem != null);
            return objCollection;
        }

        /// <summary>
        /// Typed read of an attribute; a missing one gives the type's default ("" for text).
        /// </summary>
        internal T GetValue<T>(string strName)
        {
            string strValue = (string)GetAttributeValue(strName);
            if (strValue == null)
                return typeof(T) == typeof(string) ? (T)(object)"" : default(T);
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), strValue);
            if (typeof(T) == typeof(TimeSpan))
                return (T)(object)TimeSpan.Parse(strValue, CultureInfo.InvariantCulture);
            return (T)Convert.ChangeType(strValue, typeof(T), CultureInfo.InvariantCulture);
        }
        #endregion
    }

    public class ConfigurationSection : ConfigurationElement
    {
        public OverrideMode OverrideMode
        {
            get { return GetValue<OverrideMode>("overrideMode"); }
            set { SetAttributeValue("overrideMode", value); }
        }
    }

    /// <summary>
    /// Child elements of one element; a collection read through a web configuration lists the
    /// entries inherited from above first. Adding an entry whose key is already there throws, as IIS does.
    /// </summary>
    public class ConfigurationElementCollectionBase<T> : ConfigurationElement, IEnumerable<T> where T : ConfigurationElement, new()
    {
        #region "   Declarations    "
        /// <summary>Element name of the entries; null takes every child element.</summary>
        protected virtual string ItemName { get { return null; } }
        protected virtual string KeyName { get { return "value"; } }
        #endregion

        #region "   Methods    "
        public T this[int index]
        {
            get { return Items()[index]; }
        }

        public T CreateElement()
        {
            return Wrap<T>(m_objConfig, m_xmlElement.OwnerDocument.CreateElement(ItemName ?? "add"));
        }

        public T Add(T element)
        {
            string strKey = element.m_xmlElement.GetAttribute(KeyName);
            if (strKey != "" && Items().Exists(objItem => string.Equals(objItem.m_xmlElement.GetAttribute(KeyName), strKey, StringComparison.OrdinalIgnoreCase)))
                throw new COMException("Cannot add duplicate collection entry of type '" + element.m_xmlElement.Name + "' with unique key attribute '" + KeyName + "' set to '" + strKey + "'");
            m_xmlElement.AppendChild(element.m_xmlElement);
            m_objConfig.m_blnChanged = true;
            return element;
        }

        public void Remove(T element)
        {
            element.m_xmlElement.ParentNode.RemoveChild(element.m_xmlElement);
            m_objConfig.m_blnChanged = true;
        }

        internal List<T> Items()
        {
            List<T> lstItems = new List<T>();
            List<XmlElement> lstParents = new List<XmlElement>(m_lstInherited);
            lstParents.Add(m_xmlElement);
            foreach (XmlElement xmlParent in lstParents)
                foreach (XmlNode xmlNode in xmlParent.ChildNodes)
                    if (xmlNode is XmlElement && (ItemName == null || xmlNode.Name == ItemName))
                        lstItems.Add(Wrap<T>(m_objConfig, (XmlElement)xmlNode));
            return lstItems;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Items().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }

    public class ConfigurationElementCollection : ConfigurationElementCollectionBase<ConfigurationElement>
    {
    }
}
