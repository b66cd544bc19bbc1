// Stand-in for the domain controller's LDAP service, which can't be had here: a listener on the domain's
// Server setting, started in this process the first time a principal's DirectoryEntry is asked for. It
// answers what Mono's System.DirectoryServices sends, on the same store: simple bind (a wrong password counts
// a failed logon), base-scope search of one entry (the filter is not read), modify-DN (a move or rename) and
// unbind. BER as LDAPv3 (RFC 4511) needs it. At process exit it closes its listeners and connections and
// waits for their threads, so Mono's shutdown finds none of them in a socket call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace System.DirectoryServices.AccountManagement
{
    internal static class LdapServer
    {
        private static readonly Dictionary<string, string> m_dicServers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The running listener and connection threads, each with what closes its socket; none starts once
        /// Stop has run.
        /// </summary>
        private static readonly Dictionary<Thread, Action> m_dicThreads = new Dictionary<Thread, Action>();
        private static bool m_bStopped;

        /// <summary>
        /// Starts the domain's listener once and returns its HOST:PORT.
        /// </summary>
        internal static string Start(string strDomain)
        {
            lock (m_dicServers)
            {
                if (!m_dicServers.TryGetValue(strDomain, out string strServer))
                {
                    string[] arrServer = DirectoryStore.Setting(strDomain, "Server").Split(':');
                    TcpListener oListener = new TcpListener(IPAddress.Parse(arrServer[0]), int.Parse(arrServer[1]));
                    oListener.Start();
                    if (m_dicServers.Count == 0)
                    {
                        AppDomain.CurrentDomain.ProcessExit += (sender, e) => Stop();
                    }
                    strServer = m_dicServers[strDomain] = arrServer[0] + ":" + ((IPEndPoint)oListener.LocalEndpoint).Port;
                    Run(() =>
                    {
                        while (true)
                        {
                            TcpClient oClient = oListener.AcceptTcpClient();
                            Run(() => Serve(strDomain, oClient), oClient.Close);
                        }
                    }, oListener.Stop);
                }
                return strServer;
            }
        }

        /// <summary>
        /// Runs actServe on a background thread that actClose ends; after Stop, only closes.
        /// </summary>
        private static void Run(Action actServe, Action actClose)
        {
            lock (m_dicThreads)
            {
                if (m_bStopped)
                {
                    actClose();
                    return;
                }
                Thread oThread = new Thread(() =>
                {
                    // A connection that drops, or sends what the stand-in can't read, just ends; so does a
                    // closed listener.
                    try { actServe(); } catch (Exception) { }
                    lock (m_dicThreads)
                    {
                        m_dicThreads.Remove(Thread.CurrentThread);
                    }
                }) { IsBackground = true };
                m_dicThreads.Add(oThread, actClose);
                oThread.Start();
            }
        }

        /// <summary>
        /// At process exit, before Mono aborts the threads still running (which this Mono can fail at, in a
        /// socket call): closes every listener and connection and waits for their threads to end.
        /// </summary>
        private static void Stop()
        {
            KeyValuePair<Thread, Action>[] arrThreads;
            lock (m_dicThreads)
            {
                m_bStopped = true;
                arrThreads = m_dicThreads.ToArray();
            }
            foreach (var kvpThread in arrThreads)
            {
                kvpThread.Value();
            }
            foreach (var kvpThread in arrThreads)
            {
                kvpThread.Key.Join(1000);
            }
        }

        private static void Serve(string strDomain, TcpClient oClient)
        {
            using (oClient)
            using (Stream oStream = oClient.GetStream())
            {
                string strBound = null;
                byte[] arrMessage;
                while ((arrMessage = Read(oStream)) != null)
                {
                    // LDAPMessage: messageID, then the operation; unbind ends the connection
                    var lstMessage = Parse(arrMessage);
                    byte[] arrId = lstMessage[0].Value;
                    int intOp = lstMessage[1].Key;
                    if (intOp == 0x42)
                    {
                        return;
                    }
                    var lstOp = (intOp & 0x20) != 0 ? Parse(lstMessage[1].Value) : null;
                    if (intOp == 0x60)
                    {
                        string strName = Text(lstOp[1].Value);
                        bool bOk = lstOp[2].Key == 0x80 && DirectoryStore.Use(strDomain, true,
                            oRoot => DirectoryStore.Logon(oRoot, strName, Text(lstOp[2].Value)));
                        strBound = bOk ? strName : null;
                        Write(oStream, arrId, 0x61, bOk ? 0 : 49, bOk ? "" : "invalid credentials");
                    }
                    else if (strBound == null)
                    {
                        Write(oStream, arrId, Response(intOp), 1, "a successful bind must come first");
                    }
                    else if (intOp == 0x63)
                    {
                        Search(oStream, strDomain, arrId, Text(lstOp[0].Value), lstOp[1].Value[0]);
                    }
                    else if (intOp == 0x6C)
                    {
                        string strDn = Text(lstOp[0].Value);
                        string strParent = lstOp.Count > 3 ? Text(lstOp[3].Value) : strDn.Substring(strDn.IndexOf(',') + 1);
                        int intResult = DirectoryStore.Use(strDomain, true, oRoot => MoveEntry(oRoot, strDn, Text(lstOp[1].Value) + "," + strParent, strParent));
                        Write(oStream, arrId, 0x6D, intResult, "");
                    }
                    else
                    {
                        Write(oStream, arrId, Response(intOp), 53, "not supported by the stand-in");
                    }
                }
            }
        }

        /// <summary>
        /// Result code of a modify-DN: 32 no such entry or new parent, 68 the new name is taken.
        /// </summary>
        private static int MoveEntry(XElement oRoot, string strDn, string strNewDn, string strParent)
        {
            XElement oEntry = DirectoryStore.Find(oRoot, "distinguishedName", strDn);
            if (oEntry == null || DirectoryStore.Find(oRoot, "distinguishedName", strParent) == null)
            {
                return 32;
            }
            if (DirectoryStore.Find(oRoot, "distinguishedName", strNewDn) != null)
            {
                return 68;
            }
            oEntry.SetAttributeValue("distinguishedName", strNewDn);
            return 0;
        }

        /// <summary>
        /// Base scope only: the entry with its stored attributes (no password) and objectClass.
        /// </summary>
        private static void Search(Stream oStream, string strDomain, byte[] arrId, string strBase, byte bytScope)
        {
            XElement oEntry = DirectoryStore.Use(strDomain, false, oRoot => DirectoryStore.Find(oRoot, "distinguishedName", strBase));
            if (bytScope != 0 || oEntry == null)
            {
                Write(oStream, arrId, 0x65, bytScope != 0 ? 53 : 32, bytScope != 0 ? "base scope only" : "no such object");
                return;
            }
            IEnumerable<byte[]> lstAttributes = oEntry.Attributes().Where(a => a.Name != "password")
                .Select(a => Attribute(a.Name.LocalName, a.Value))
                .Concat(new[] { Attribute("objectClass", "top", oEntry.Name.LocalName) });
            Send(oStream, arrId, Tlv(0x64, Tlv(0x04, Encoding.UTF8.GetBytes(strBase)), Tlv(0x30, lstAttributes.ToArray())));
            Write(oStream, arrId, 0x65, 0, "");
        }

        #region BER
        private static byte[] Read(Stream oStream)
        {
            if (oStream.ReadByte() < 0)
            {
                return null;
            }
            int intLength = Length(oStream.ReadByte);
            byte[] arrContent = new byte[intLength];
            for (int intRead = 0, intPart; intRead < intLength; intRead += intPart)
            {
                if ((intPart = oStream.Read(arrContent, intRead, intLength - intRead)) <= 0)
                {
                    return null;
                }
            }
            return arrContent;
        }

        /// <summary>
        /// The tag and content of each element in arrContent.
        /// </summary>
        private static List<KeyValuePair<int, byte[]>> Parse(byte[] arrContent)
        {
            var lstElements = new List<KeyValuePair<int, byte[]>>();
            for (int i = 0; i < arrContent.Length;)
            {
                int intTag = arrContent[i++], intLength = Length(() => arrContent[i++]);
                lstElements.Add(new KeyValuePair<int, byte[]>(intTag, arrContent.Skip(i).Take(intLength).ToArray()));
                i += intLength;
            }
            return lstElements;
        }

        /// <summary>
        /// A BER length, short or long form, from its bytes in turn.
        /// </summary>
        private static int Length(Func<int> fnNextByte)
        {
            int intLength = fnNextByte();
            if (intLength > 0x80)
            {
                int intBytes = intLength & 0x7F;
                for (intLength = 0; intBytes > 0; intBytes--)
                {
                    intLength = intLength << 8 | fnNextByte();
                }
            }
            return intLength;
        }

        /// <summary>
        /// The response tag of a request: the next application tag, SearchResultDone for a search.
        /// </summary>
        private static int Response(int intOp)
        {
            return intOp == 0x63 ? 0x65 : 0x60 | (intOp & 0x1F) + 1;
        }

        private static string Text(byte[] arrValue)
        {
            return Encoding.UTF8.GetString(arrValue);
        }

        private static byte[] Tlv(int intTag, params byte[][] arrParts)
        {
            byte[] arrContent = arrParts.SelectMany(a => a).ToArray();
            byte[] arrLength = arrContent.Length < 0x80 ? new[] { (byte)arrContent.Length }
                : new byte[] { 0x84 }.Concat(BitConverter.GetBytes(arrContent.Length).Reverse()).ToArray();
            return new[] { (byte)intTag }.Concat(arrLength).Concat(arrContent).ToArray();
        }

        private static byte[] Attribute(string strName, params string[] arrValues)
        {
            return Tlv(0x30, Tlv(0x04, Encoding.UTF8.GetBytes(strName)),
                Tlv(0x31, arrValues.Select(v => Tlv(0x04, Encoding.UTF8.GetBytes(v))).ToArray()));
        }

        /// <summary>
        /// An LDAPResult (resultCode, matchedDN, diagnosticMessage) under the response tag.
        /// </summary>
        private static void Write(Stream oStream, byte[] arrId, int intTag, int intResult, string strMessage)
        {
            Send(oStream, arrId, Tlv(intTag, Tlv(0x0A, new[] { (byte)intResult }), Tlv(0x04), Tlv(0x04, Encoding.UTF8.GetBytes(strMessage))));
        }

        private static void Send(Stream oStream, byte[] arrId, byte[] arrOp)
        {
            byte[] arrMessage = Tlv(0x30, Tlv(0x02, arrId), arrOp);
            oStream.Write(arrMessage, 0, arrMessage.Length);
        }
        #endregion
    }
}
