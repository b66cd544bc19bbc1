// Stand-in for the message classes of the commercial SIP library (Independentsoft.Sip), which no
// registry serves: SIP requests and responses written and parsed as RFC 3261 text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Independentsoft.Sip
{
    public enum SipMethod { Invite, Ack, Bye, Cancel, Options, Register, Prack, Subscribe, Notify, Publish, Info, Refer, Message, Update }

    /// <summary>What requests and responses share: the header lines and the headers read from them.</summary>
    public abstract class Message
    {
        // Compact header names (RFC 3261 7.3.3) and their full forms.
        private static readonly Dictionary<string, string> CompactNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        { { "i", "Call-ID" }, { "f", "From" }, { "t", "To" }, { "m", "Contact" }, { "v", "Via" }, { "l", "Content-Length" } };

        internal readonly List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        internal string Body = "";
        internal int CSeq;

        public ContactInfo From { get; set; }
        public ContactInfo To { get; set; }
        public string CallID { get; set; }

        internal abstract string StartLine { get; }

        /// <summary>The values of every header line of that name, in order.</summary>
        internal IEnumerable<string> Values(string strName)
        {
            return Headers.Where(h => string.Equals(h.Key, strName, StringComparison.OrdinalIgnoreCase)).Select(h => h.Value);
        }

        internal string Value(string strName)
        {
            return Values(strName).FirstOrDefault();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(StartLine).Append("\r\n");
            foreach (KeyValuePair<string, string> objHeader in Headers.Where(h => !string.Equals(h.Key, "Content-Length", StringComparison.OrdinalIgnoreCase)))
            {
                sb.Append(objHeader.Key).Append(": ").Append(objHeader.Value).Append("\r\n");
            }
            return sb.Append("Content-Length: ").Append(Encoding.UTF8.GetByteCount(Body)).Append("\r\n\r\n").Append(Body).ToString();
        }

        /// <summary>Reads one SIP message; a FormatException when the text is none.</summary>
        internal static Message Parse(string strText)
        {
            int intEnd = strText.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string[] arrLines = (intEnd < 0 ? strText : strText.Substring(0, intEnd)).Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] arrStart = arrLines[0].Split(new[] { ' ' }, 3);
            Message objMessage;
            SipMethod objMethod;
            if (arrStart.Length >= 2 && arrStart[0] == "SIP/2.0" && int.TryParse(arrStart[1], out int intStatus))
            {
                objMessage = new Response { StatusCode = intStatus, ReasonPhrase = arrStart.Length > 2 ? arrStart[2] : "" };
            }
            else if (arrStart.Length == 3 && arrStart[2] == "SIP/2.0" && Enum.TryParse(arrStart[0], true, out objMethod) && arrStart[0].All(char.IsUpper))
            {
                objMessage = new Request { Method = objMethod, Uri = arrStart[1] };
            }
            else
            {
                throw new FormatException("Not a SIP message: " + arrLines[0]);
            }

            foreach (string strLine in arrLines.Skip(1))
            {
                int intColon = strLine.IndexOf(':');
                if (intColon <= 0)
                {
                    throw new FormatException("Bad header line: " + strLine);
                }
                string strName = strLine.Substring(0, intColon).Trim();
                objMessage.Headers.Add(new KeyValuePair<string, string>(CompactNames.TryGetValue(strName, out string strFull) ? strFull : strName, strLine.Substring(intColon + 1).Trim()));
            }
            objMessage.Body = intEnd < 0 ? "" : strText.Substring(intEnd + 4);
            objMessage.From = ContactInfo.Parse(objMessage.Value("From"));
            objMessage.To = ContactInfo.Parse(objMessage.Value("To"));
            objMessage.CallID = objMessage.Value("Call-ID");
            string[] arrCSeq = (objMessage.Value("CSeq") ?? "").Split(' ');
            if (objMessage.From == null || objMessage.To == null || objMessage.CallID == null || !int.TryParse(arrCSeq[0], out objMessage.CSeq))
            {
                throw new FormatException("SIP message without From, To, Call-ID or CSeq");
            }
            return objMessage;
        }
    }

    public class Request : Message
    {
        public SipMethod Method { get; set; }
        public string Uri { get; set; }
        public Contact Contact { get; set; }
        /// <summary>The Expires header; none when negative.</summary>
        public int Expires { get; set; } = -1;

        internal override string StartLine => Method.ToString().ToUpperInvariant() + " " + Uri + " SIP/2.0";

        /// <summary>Writes the header lines of a request built from its properties.</summary>
        internal void WriteHeaders(string strVia, string strCredentialsHeader, string strCredentials)
        {
            Headers.Clear();
            Headers.Add(new KeyValuePair<string, string>("Via", strVia));
            Headers.Add(new KeyValuePair<string, string>("Max-Forwards", "70"));
            Headers.Add(new KeyValuePair<string, string>("From", From.ToString()));
            Headers.Add(new KeyValuePair<string, string>("To", To.ToString()));
            Headers.Add(new KeyValuePair<string, string>("Call-ID", CallID));
            Headers.Add(new KeyValuePair<string, string>("CSeq", CSeq + " " + Method.ToString().ToUpperInvariant()));
            if (Contact != null)
            {
                Headers.Add(new KeyValuePair<string, string>("Contact", Contact.ToString()));
            }
            if (Expires >= 0)
            {
                Headers.Add(new KeyValuePair<string, string>("Expires", Expires.ToString()));
            }
            if (strCredentials != null)
            {
                Headers.Add(new KeyValuePair<string, string>(strCredentialsHeader, strCredentials));
            }
        }
    }

    public class Response : Message
    {
        public int StatusCode { get; set; }
        public string ReasonPhrase { get; set; }

        internal override string StartLine => "SIP/2.0 " + StatusCode + " " + ReasonPhrase;
    }

    /// <summary>A name-addr of From or To: display name, address and tag.</summary>
    public class ContactInfo
    {
        internal string Tag;

        public ContactInfo(string strDisplayName, string strAddress)
        {
            DisplayName = strDisplayName;
            Address = strAddress;
        }

        public string DisplayName { get; set; }
        public string Address { get; set; }

        public override string ToString()
        {
            return (string.IsNullOrEmpty(DisplayName) ? "" : "\"" + DisplayName + "\" ") + "<" + Address + ">" + (Tag == null ? "" : ";tag=" + Tag);
        }

        internal static ContactInfo Parse(string strValue)
        {
            if (strValue == null)
            {
                return null;
            }
            string strDisplayName = "", strAddress, strParams;
            int intOpen = strValue.IndexOf('<'), intClose = strValue.IndexOf('>');
            if (intOpen >= 0 && intClose > intOpen)
            {
                strDisplayName = strValue.Substring(0, intOpen).Trim().Trim('"');
                strAddress = strValue.Substring(intOpen + 1, intClose - intOpen - 1);
                strParams = strValue.Substring(intClose + 1);
            }
            else
            {
                int intSemicolon = strValue.IndexOf(';');
                strAddress = (intSemicolon < 0 ? strValue : strValue.Substring(0, intSemicolon)).Trim();
                strParams = intSemicolon < 0 ? "" : strValue.Substring(intSemicolon);
            }
            ContactInfo objInfo = new ContactInfo(strDisplayName, strAddress);
            string strTag = strParams.Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("tag=", StringComparison.OrdinalIgnoreCase));
            objInfo.Tag = strTag?.Substring(4);
            return objInfo;
        }
    }

    /// <summary>A Contact header: the address the user is reached at.</summary>
    public class Contact
    {
        public Contact(string strAddress)
        {
            Address = strAddress;
        }

        public string Address { get; set; }

        public override string ToString()
        {
            return "<" + Address + ">";
        }
    }
}
