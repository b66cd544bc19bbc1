using System;
using System.IO;
using System.Xml;
using Microsoft.Web.Administration;
using MqIISUtil;
using Xunit;

// The server's configuration file and the trace listeners are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MqIISUtil.Tests
{
    /// <summary>
    /// Each test gets a new server: the stand-in's applicationHost.config in a folder of its own.
    /// </summary>
    public abstract class IISTestBase : IDisposable
    {
        protected const string SITE = "Default Web Site";
        protected readonly string m_strDir = Path.Combine(Path.GetTempPath(), "MqIISUtil.Tests." + Guid.NewGuid().ToString("N"));

        protected IISTestBase()
        {
            Directory.CreateDirectory(m_strDir);
            Environment.SetEnvironmentVariable(ServerManager.CONFIG_PATH_VARIABLE, Path.Combine(m_strDir, "applicationHost.config"));
        }

        protected string Folder(string strName)
        {
            return Path.Combine(m_strDir, strName);
        }

        /// <summary>A manager on the server as committed so far.</summary>
        protected static IISManager NewManager()
        {
            IISManager objIIS = new IISManager();
            objIIS.Init();
            return objIIS;
        }

        /// <summary>
        /// Runs the finalizers due: ~IISManager logs and removes the "mqIISUtil" listener, on the
        /// finalizer thread, which must not overlap a test that changes the logging set-up.
        /// </summary>
        protected static void RunFinalizers()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>An attribute of the committed applicationHost.config, by XPath.</summary>
        protected string AppHost(string strXPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Path.Combine(m_strDir, "applicationHost.config"));
            XmlNode xmlNode = xmlDoc.SelectSingleNode(strXPath);
            return xmlNode == null ? null : xmlNode.Value;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(ServerManager.CONFIG_PATH_VARIABLE, null);
            Directory.Delete(m_strDir, true);
        }
    }
}
