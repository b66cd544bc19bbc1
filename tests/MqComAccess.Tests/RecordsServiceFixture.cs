using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Threading;
using MqCenX20;
using Tests.Shared;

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
        /// <summary>
        /// A new folder for each fixture, so runs never share a site or pick up leftovers from a
        /// run that failed.
        /// </summary>
        private readonly string m_strSite = Path.Combine(Path.GetTempPath(), "MqComAccess.Tests." + Guid.NewGuid().ToString("N"));
        private readonly WebSiteHost m_objHost;

        public RecordsServiceFixture()
        {
            string strStub = Path.Combine(WebSiteHost.RepoRoot(), "stubs", "MqComAccessWS");
            // File.Copy creates no folders, so bin has to exist before the assemblies are copied
            // into it.
            Directory.CreateDirectory(Path.Combine(m_strSite, "bin"));
            File.Copy(Path.Combine(strStub, "Service.asmx"), Path.Combine(m_strSite, "Service.asmx"));
            File.Copy(Path.Combine(strStub, "web.config"), Path.Combine(m_strSite, "web.config"));
            foreach (string strFile in Directory.GetFiles(Path.Combine(strStub, "bin")))
            {
                File.Copy(strFile, Path.Combine(m_strSite, "bin", Path.GetFileName(strFile)));
            }
            // Users and project 1 are written into the copied site's App_Data before the host
            // starts, so the service sees them from its first request.
            CMqCenApp objCenApp = new CMqCenApp(DataFolder);
            objCenApp.SystemDataStore.Execute("INSERT INTO [tblUsers] ([tName], [tPassword]) VALUES ('agent', @p0), ('parser', @p0)", PASSWORD);
            objCenApp.CreateProject(1, "Records", Path.Combine(strStub, "Schema", "Records.sql"));
            objCenApp.SystemDataStore.Close();

            m_objHost = new WebSiteHost(m_strSite);
            Url = "http://127.0.0.1:" + m_objHost.Port + "/Service.asmx";
            // OpenExeConfiguration given the assembly path edits that path plus ".config", the
            // MqComAccess.dll.config the library reads.
            Configuration objConfig = ConfigurationManager.OpenExeConfiguration(typeof(MqRecordsMgr).Assembly.Location);
            objConfig.AppSettings.Settings["MqComAccess_ComAcessWS_Service"].Value = Url;
            objConfig.Save();
            // The WSDL is polled every 500 ms. A WebException is retried while i < 120, about a
            // minute in all. After that, or on any other exception, the bare catch removes the
            // host and the site before rethrowing, because nothing calls Dispose when a
            // constructor throws.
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
            // Opens its own application on the data folder and closes both stores in finally, so a
            // failing query still releases them.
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

        public void Dispose()
        {
            m_objHost.Dispose();
            Directory.Delete(m_strSite, true);
        }
    }
}
