using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MqCenX20;

namespace MqComAccess.Tests
{
    /// <summary>
    /// The records service stand-in (stubs/MqComAccessWS) served by examples/WebHost/run-site.sh on a
    /// free loopback port from a copy of its site folder, on fresh Census data: the users agent and
    /// parser (password Ag3ntPass) and the project 1 "Records". MqComAccess.dll.config beside the
    /// tests' MqComAccess.dll is pointed at it.
    /// </summary>
    public class RecordsServiceFixture : IDisposable
    {
        public const string PASSWORD = "Ag3ntPass";
        private readonly string m_strSite = Path.Combine(Path.GetTempPath(), "MqComAccess.Tests." + Guid.NewGuid().ToString("N"));
        private readonly Process m_objHost;

        public RecordsServiceFixture()
        {
            string strRoot = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strRoot, "Suite.sln")))
            {
                strRoot = Path.GetDirectoryName(strRoot.TrimEnd(Path.DirectorySeparatorChar));
            }
            string strStub = Path.Combine(strRoot, "stubs", "MqComAccessWS");
            Directory.CreateDirectory(Path.Combine(m_strSite, "bin"));
            File.Copy(Path.Combine(strStub, "Service.asmx"), Path.Combine(m_strSite, "Service.asmx"));
            File.Copy(Path.Combine(strStub, "web.config"), Path.Combine(m_strSite, "web.config"));
            foreach (string strFile in Directory.GetFiles(Path.Combine(strStub, "bin")))
            {
                File.Copy(strFile, Path.Combine(m_strSite, "bin", Path.GetFileName(strFile)));
            }
            CMqCenApp objCenApp = new CMqCenApp(DataFolder);
            objCenApp.SystemDataStore.Execute("INSERT INTO [tblUsers] ([tName], [tPassword]) VALUES ('agent', @p0), ('parser', @p0)", PASSWORD);
            objCenApp.CreateProject(1, "Records", Path.Combine(strStub, "Schema", "Records.sql"));
            objCenApp.SystemDataStore.Close();

            int lPort = FreePort();
            Url = "http://127.0.0.1:" + lPort + "/Service.asmx";
            Configuration objConfig = ConfigurationManager.OpenExeConfiguration(typeof(MqRecordsMgr).Assembly.Location);
            objConfig.AppSettings.Settings["MqComAccess_ComAcessWS_Service"].Value = Url;
            objConfig.Save();
            m_objHost = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(strRoot, "examples", "WebHost", "run-site.sh") + "\" \"" + m_strSite + "\" " + lPort) { UseShellExecute = false });
            for (int i = 0; ; i++)
            {
                try
                {
                    new WebClient().DownloadString(Url + "?wsdl");
                    break;
                }
                catch (WebException) when (i < 120)
                {
                    Thread.Sleep(500);
                }
                catch
                {
                    Dispose();
                    throw;
                }
            }
        }

        public string Url { get; private set; }

        public string DataFolder
        {
            get { return Path.Combine(m_strSite, "App_Data"); }
        }

        /// <summary>Runs SQL on the project's store, as the records are now.</summary>
        public DataTable Query(string strSQL, params object[] arrValues)
        {
            CMqCenApp objCenApp = new CMqCenApp(DataFolder);
            CMqProject objProject = objCenApp.GetProject(1);
            try
            {
                return objProject.CurrentDataStore.Query(strSQL, arrValues);
            }
            finally
            {
                objProject.Close();
                objCenApp.SystemDataStore.Close();
            }
        }

        /// <summary>A loopback port that is free, and so is the FastCGI port 1000 above it.</summary>
        private static int FreePort()
        {
            while (true)
            {
                TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
                objListener.Start();
                int lPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
                objListener.Stop();
                if (lPort < 64000)
                {
                    try
                    {
                        objListener = new TcpListener(IPAddress.Loopback, lPort + 1000);
                        objListener.Start();
                        objListener.Stop();
                        return lPort;
                    }
                    catch (SocketException)
                    {
                    }
                }
            }
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + m_objHost.Id).WaitForExit();
            m_objHost.WaitForExit(10000);
            Directory.Delete(m_strSite, true);
        }
    }
}
