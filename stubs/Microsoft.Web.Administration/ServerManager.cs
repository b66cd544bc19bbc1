// Stand-in for Microsoft.Web.Administration.ServerManager and its sites, applications and
// virtual directories (IIS's own API, which needs IIS). The server's configuration is an
// applicationHost.config-style XML file, at the path in the environment variable
// IIS_APPLICATIONHOST_CONFIG (default: applicationHost.config beside the program); an application's
// web configuration is web.config in its physical path. CommitChanges writes both, so a later
// ServerManager sees what an earlier one committed. OpenRemote opens the same file: no remote
// server is contacted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public class ServerManager
    {
        #region "   Declarations    "
        public const string CONFIG_PATH_VARIABLE = "IIS_APPLICATIONHOST_CONFIG";
        /// <summary>A server as IIS is after setup: one site on port 80 and its pool; {0} is the site's folder.</summary>
        private const string NEW_SERVER_CONFIG = "<configuration><system.applicationHost><applicationPools><add name=\"DefaultAppPool\" />" +
            "<applicationPoolDefaults managedRuntimeVersion=\"v4.0\"><processModel identityType=\"ApplicationPoolIdentity\" /></applicationPoolDefaults>" +
            "</applicationPools><sites><site name=\"Default Web Site\" id=\"1\"><application path=\"/\"><virtualDirectory path=\"/\" physicalPath=\"{0}\" />" +
            "</application><bindings><binding protocol=\"http\" bindingInformation=\"*:80:\" /></bindings></site>" +
            "<applicationDefaults applicationPool=\"DefaultAppPool\" /></sites></system.applicationHost></configuration>";

        private readonly Configuration m_objAppHost;
        private readonly Dictionary<string, Configuration> m_dicWebConfigs = new Dictionary<string, Configuration>();
        #endregion

        public ServerManager()
        {
            string strFile = Environment.GetEnvironmentVariable(CONFIG_PATH_VARIABLE);
            if (string.IsNullOrEmpty(strFile))
                strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config");
            string strSiteFolder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(strFile)), "wwwroot");
            m_objAppHost = new Configuration(this, strFile, null, string.Format(NEW_SERVER_CONFIG, SecurityElement.Escape(strSiteFolder)));
        }

        #region "   Properties    "
        public SiteCollection Sites
        {
            get { return ConfigurationElement.Wrap<SiteCollection>(m_objAppHost, Configuration.Descend(m_objAppHost.m_xmlDoc.DocumentElement, "system.applicationHost/sites", true)); }
        }

        public ApplicationPoolCollection ApplicationPools
        {
            get { return ConfigurationElement.Wrap<ApplicationPoolCollection>(m_objAppHost, Configuration.Descend(m_objAppHost.m_xmlDoc.DocumentElement, "system.applicationHost/applicationPools", true)); }
        }

        public ApplicationPoolDefaults ApplicationPoolDefaults
        {
            get { return ApplicationPools.GetChild<ApplicationPoolDefaults>("applicationPoolDefaults"); }
        }
        #endregion

        #region "   Methods    "
        /// <summary>
        /// Stands in for a connection to another server's IIS: opens this machine's configuration.
        /// </summary>
        public static ServerManager OpenRemote(string serverName)
        {
            return new ServerManager();
        }

        public Configuration GetApplicationHostConfiguration()
        {
            return m_objAppHost;
        }

        /// <summary>
        /// The web.config in a physical path (environment variables expanded); its sections inherit
        /// from applicationHost.config at the location path.
        /// </summary>
        internal Configuration GetWebConfiguration(string strPhysicalPath, string strLocationPath)
        {
            string strFile = Path.Combine(Environment.ExpandEnvironmentVariables(strPhysicalPath), "web.config");
            Configuration objConfig;
            if (!m_dicWebConfigs.TryGetValue(strFile, out objConfig))
            {
                objConfig = new Configuration(this, strFile, strLocationPath, "<configuration />");
                m_dicWebConfigs.Add(strFile, objConfig);
            }
            return objConfig;
        }

        /// <summary>
        /// Writes applicationHost.config and every changed web.config.
        /// </summary>
        public void CommitChanges()
        {
            m_objAppHost.Save();
            foreach (Configuration objConfig in m_dicWebConfigs.Values)
                objConfig.Save();
        }
        #endregion
    }

    public class SiteCollection : ConfigurationElementCollectionBase<Site>
    {
        protected override string ItemName { get { return "site"; } }
        protected override string KeyName { get { return "name"; } }

        /// <summary>The site of that name, or null.</summary>
        public Site this[string name]
        {
            get { return Items().Find(objSite => string.Equals(objSite.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>
        /// Adds a site with the next free id, its root application in the folder and an http binding on the port.
        /// </summary>
        public Site Add(string name, string physicalPath, int port)
        {
            long lngId = 0;
            foreach (Site objSite in Items())
                lngId = Math.Max(lngId, objSite.Id);
            Site objNew = CreateElement();
            objNew["name"] = name;
            objNew["id"] = lngId + 1;
            Add(objNew);
            objNew.Applications.Add("/", physicalPath);
            ConfigurationElementCollection objBindings = objNew.GetCollection("bindings");
            ConfigurationElement objBinding = Wrap<ConfigurationElement>(m_objConfig, m_xmlElement.OwnerDocument.CreateElement("binding"));
            objBinding["protocol"] = "http";
            objBinding["bindingInformation"] = "*:" + port + ":";
            objBindings.Add(objBinding);
            return objNew;
        }
    }

    public class Site : ConfigurationElement
    {
        public string Name
        {
            get { return GetValue<string>("name"); }
        }

        public long Id
        {
            get { return GetValue<long>("id"); }
        }

        public ApplicationCollection Applications
        {
            get { return Wrap<ApplicationCollection>(m_objConfig, m_xmlElement); }
        }

        public ApplicationDefaults ApplicationDefaults
        {
            get { return GetChild<ApplicationDefaults>("applicationDefaults"); }
        }
    }

    /// <summary>
    /// A site's defaults for its applications; unset values come from the defaults of all sites.
    /// </summary>
    public class ApplicationDefaults : ConfigurationElement
    {
        public string ApplicationPoolName
        {
            get { return (string)this["applicationPool"] ?? Configuration.Descend((XmlElement)m_xmlElement.ParentNode.ParentNode, "applicationDefaults", true).GetAttribute("applicationPool"); }
            set { this["applicationPool"] = value; }
        }
    }

    public class ApplicationCollection : ConfigurationElementCollectionBase<Application>
    {
        protected override string ItemName { get { return "application"; } }
        protected override string KeyName { get { return "path"; } }

        /// <summary>The application at that path ("/" for the root), or null.</summary>
        public Application this[string path]
        {
            get { return Items().Find(objApp => string.Equals(objApp.Path, path, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>
        /// Adds an application at the path with its root virtual directory in the folder.
        /// </summary>
        public Application Add(string path, string physicalPath)
        {
            Application objApp = CreateElement();
            objApp["path"] = path;
            VirtualDirectory objRoot = objApp.VirtualDirectories.CreateElement();
            objRoot.Path = "/";
            objRoot.PhysicalPath = physicalPath;
            objApp.VirtualDirectories.Add(objRoot);
            return Add(objApp);
        }
    }

    public class Application : ConfigurationElement
    {
        public string Path
        {
            get { return GetValue<string>("path"); }
        }

        /// <summary>The application's pool, else its site's default pool.</summary>
        public string ApplicationPoolName
        {
            get { return (string)this["applicationPool"] ?? Wrap<Site>(m_objConfig, (XmlElement)m_xmlElement.ParentNode).ApplicationDefaults.ApplicationPoolName; }
            set { this["applicationPool"] = value; }
        }

        public VirtualDirectoryCollection VirtualDirectories
        {
            get { return Wrap<VirtualDirectoryCollection>(m_objConfig, m_xmlElement); }
        }

        /// <summary>
        /// The web.config in the physical path of the application's root virtual directory.
        /// </summary>
        public Configuration GetWebConfiguration()
        {
            Site objSite = Wrap<Site>(m_objConfig, (XmlElement)m_xmlElement.ParentNode);
            return m_objConfig.m_objServer.GetWebConfiguration(VirtualDirectories[0].PhysicalPath, (objSite.Name + Path).TrimEnd('/'));
        }
    }

    public class VirtualDirectoryCollection : ConfigurationElementCollectionBase<VirtualDirectory>
    {
        protected override string ItemName { get { return "virtualDirectory"; } }
        protected override string KeyName { get { return "path"; } }
    }

    public class VirtualDirectory : ConfigurationElement
    {
        public string Path
        {
            get { return GetValue<string>("path"); }
            set { this["path"] = value; }
        }

        public string PhysicalPath
        {
            get { return GetValue<string>("physicalPath"); }
            set { this["physicalPath"] = value; }
        }
    }
}
