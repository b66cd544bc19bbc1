using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Xunit;

namespace Vector.Networks.MqSIPComponent.Tests
{
    /// <summary>
    /// CMqSIP as the web page drives it, against sipp playing the VOIP server on loopback; its
    /// event log entries are files under a folder of each test (MONO_EVENTLOG_TYPE=local:DIR).
    /// </summary>
    public class CMqSIPTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own event log folder.
        /// </summary>
        private readonly string m_strEventLog = Path.Combine(Path.GetTempPath(), "MqSIPEventLog" + Guid.NewGuid().ToString("N"));

        public CMqSIPTests()
        {
            // Set before any CMqSIP is made, so the component's writes and EventLog reads in
            // Entries both go under this folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + m_strEventLog);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            if (Directory.Exists(m_strEventLog))
            {
                Directory.Delete(m_strEventLog, true);
            }
        }

        private EventLogEntry[] Entries(EventLogEntryType type)
        {
            // Return an empty array while the folder doesn't exist.
            return !Directory.Exists(m_strEventLog) ? new EventLogEntry[0]
                : new EventLog("Application").Entries.Cast<EventLogEntry>().Where(e => e.Source == "MqSIPComponent" && e.EntryType == type).ToArray();
        }

        private static CMqSIP Initialize(Sipp objSipp, string strLocalIP = "", int intPort = -1, int intKeepAlive = 0, int intExpire = 0)
        {
            CMqSIP objSIP = new CMqSIP();
            // A negative intPort means use sipp's port; 0 is passed on as is, and the component
            // takes it as 5060.
            objSIP.Initialize(Sipp.Host, Sipp.User, Sipp.Password, strLocalIP, intPort < 0 ? objSipp.Port : intPort, intKeepAlive, intExpire);
            return objSIP;
        }

        [Theory]
        [InlineData("", false, 120, "120")]
        [InlineData("localhost", true, 0, "3600")] // port 0 is 5060, expire 0 is an hour
        public void RegisterWithSIP_AnswersTheChallengeAndRegistersTheContact(string strLocalIP, bool blnDefaultPort, int intExpire, string strExpires)
        {
            // With blnDefaultPort, sipp must be on 5060 because the client is given port 0.
            using (Sipp objSipp = new Sipp("registrar.xml", blnDefaultPort ? 5060 : 0))
            {
                CMqSIP objSIP = Initialize(objSipp, strLocalIP, blnDefaultPort ? 0 : objSipp.Port, 0, intExpire);
                objSIP.RegisterWithSIP();
                objSIP.UnregisterWithSIP();

                Assert.Equal(0, objSipp.WaitForExit()); // sipp checked the digest credentials
                // Only the REGISTER that answers the challenge carries the Authorization header.
                string strRegister = objSipp.Received("REGISTER").First(r => r.Contains("\nAuthorization: Digest username=\"bob\""));
                // The client's own port isn't fixed, so read it from Via and expect the same port
                // in Contact.
                string strPort = Regex.Match(strRegister, @"^Via: SIP/2\.0/UDP [^:]+:(\d+)", RegexOptions.Multiline).Groups[1].Value;
                Assert.Contains("\nContact: <sip:bob@" + (strLocalIP.Length > 0 ? strLocalIP : Sipp.Host) + ":" + strPort + ">\r", strRegister);
                Assert.Contains("\nExpires: " + strExpires + "\r", strRegister);
                // LogMsg: each SIP message through the Logger, and each response.
                Assert.Contains(Entries(EventLogEntryType.Information), e => e.Message.StartsWith("Sent to") && e.Message.Contains("REGISTER sip:" + Sipp.Host + " SIP/2.0"));
                Assert.Contains(Entries(EventLogEntryType.Information), e => e.Message == "Response from sip:bob@" + Sipp.Host);
            }
        }

        [Fact]
        public void IncomingInvite_RaisesDisplayCallerOncePerCallID()
        {
            using (Sipp objSipp = new Sipp("voip-server.xml"))
            {
                List<string> lstCallers = new List<string>();
                CMqSIP objSIP = Initialize(objSipp);
                // Locked because WaitUntil reads the list while the handler may add to it.
                objSIP.DisplayCaller += strCaller => { lock (lstCallers) lstCallers.Add(strCaller); };
                objSIP.RegisterWithSIP();
                // Three INVITEs arrive but only two distinct Call-IDs, so DisplayCaller fires
                // twice.
                Sipp.WaitUntil(() => { lock (lstCallers) return lstCallers.Count >= 2; }, "two callers");
                objSIP.UnregisterWithSIP();

                Assert.Equal(0, objSipp.WaitForExit()); // three INVITEs, each answered
                Assert.Equal(new[] { "sip:alice@" + Sipp.Host, "sip:carol@" + Sipp.Host }, lstCallers);
            }
        }

        [Fact]
        public void IncomingInvite_WithNoDisplayCallerHandler_LogsAWarning()
        {
            using (Sipp objSipp = new Sipp("voip-server.xml"))
            {
                CMqSIP objSIP = Initialize(objSipp);
                objSIP.RegisterWithSIP();
                // As above, one warning per Call-ID, so two for three INVITEs.
                Sipp.WaitUntil(() => Entries(EventLogEntryType.Warning).Length >= 2, "two warnings");
                objSIP.UnregisterWithSIP();

                Assert.Equal(0, objSipp.WaitForExit());
                Assert.Equal(new[] { "No DisplayCaller event", "No DisplayCaller event" }, Entries(EventLogEntryType.Warning).Select(e => e.Message));
            }
        }

        [Fact]
        public void KeepAlive_QueriesTheRegistrarForTheBindings()
        {
            using (Sipp objSipp = new Sipp("registrar.xml"))
            {
                // Keep-alive of 1; a REGISTER without a Contact header is the bindings query.
                CMqSIP objSIP = Initialize(objSipp, intKeepAlive: 1);
                objSIP.RegisterWithSIP();
                Sipp.WaitUntil(() => objSipp.Received("REGISTER").Any(r => !r.Contains("\nContact:")), "the keep-alive query");
                objSIP.UnregisterWithSIP();

                Assert.Equal(0, objSipp.WaitForExit());
                string strQuery = objSipp.Received("REGISTER").First(r => !r.Contains("\nContact:"));
                Assert.Contains("\nTo: \"bob\" <sip:bob@" + Sipp.Host + ">\r", strQuery);
                Assert.DoesNotContain("\nExpires:", strQuery);
            }
        }

        [Fact]
        public void UnregisterWithSIP_SendsExpiresZeroAndDisconnects()
        {
            using (Sipp objSipp = new Sipp("registrar.xml"))
            {
                CMqSIP objSIP = Initialize(objSipp);
                objSIP.RegisterWithSIP();
                objSIP.UnregisterWithSIP();

                Assert.Equal(0, objSipp.WaitForExit());
                string[] arrRegisters = objSipp.Received("REGISTER");
                // The first REGISTER's Contact must reappear unchanged in the last one, which has
                // Expires 0.
                Match objContact = Regex.Match(arrRegisters[0], "^Contact: <sip:bob@[^:]+:(\\d+)>", RegexOptions.Multiline);
                Assert.Contains("\n" + objContact.Value + "\r", arrRegisters.Last());
                Assert.Contains("\nExpires: 0\r", arrRegisters.Last());
                // Disconnected: the client's port is free again.
                new UdpClient(new IPEndPoint(IPAddress.Loopback, int.Parse(objContact.Groups[1].Value))).Close();
            }
        }

        [Fact]
        public void ObjectSafety_IsNotMarkedSafeForUntrustedCallersOrData()
        {
            CMqSIP objSIP = new CMqSIP();
            Guid objIID = Guid.Empty;

            Assert.Equal(0, objSIP.GetInterfaceSafetyOptions(ref objIID, out int intSupported, out int intEnabled));
            Assert.Equal(0, intSupported);
            Assert.Equal(0, intEnabled);
            // Bit 1 is safe for untrusted callers and bit 2 safe for untrusted data; enabling
            // either must fail.
            Assert.NotEqual(0, objSIP.SetInterfaceSafetyOptions(ref objIID, 1, 1));
            Assert.NotEqual(0, objSIP.SetInterfaceSafetyOptions(ref objIID, 2, 2));
            // Mask 3 with nothing enabled turns both off, which is accepted.
            Assert.Equal(0, objSIP.SetInterfaceSafetyOptions(ref objIID, 3, 0));
        }

        [Fact]
        public void RegisterClass_AddsControlAndCodeBase_UnregisterClassRemovesThem()
        {
            string strKey = @"CLSID\" + typeof(CMqSIP).GUID.ToString("B").ToUpperInvariant();
            // regasm's part first: the class key with InprocServer32.
            Registry.ClassesRoot.CreateSubKey(strKey + @"\InprocServer32").Close();
            try
            {
                CMqSIP.RegisterClass(@"HKEY_CLASSES_ROOT\" + strKey);
                using (RegistryKey objKey = Registry.ClassesRoot.OpenSubKey(strKey))
                {
                    Assert.NotNull(objKey.OpenSubKey("Control"));
                    Assert.Equal(typeof(CMqSIP).Assembly.CodeBase, objKey.OpenSubKey("InprocServer32").GetValue("CodeBase"));
                }

                CMqSIP.UnregisterClass(@"HKEY_CLASSES_ROOT\" + strKey);
                using (RegistryKey objKey = Registry.ClassesRoot.OpenSubKey(strKey))
                {
                    Assert.Null(objKey.OpenSubKey("Control"));
                    // Only CodeBase is removed; InprocServer32 itself stays for regasm to remove.
                    Assert.Null(objKey.OpenSubKey("InprocServer32").GetValue("CodeBase"));
                }
            }
            finally
            {
                // Runs even when an assert fails; false means no error if the key is already gone.
                Registry.ClassesRoot.DeleteSubKeyTree(strKey, false);
            }
        }
    }
}
