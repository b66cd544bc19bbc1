using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Microsoft.Web.Administration;
using System.Diagnostics;
using Mqsysutils40;

using System.ServiceProcess;
using Microsoft.Win32;
namespace MqIISUtil
{
    /// <summary>
    /// COM-visible entry point. Changes are staged on the ServerManager and reach IIS only when
    /// Commit() runs.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("32FEE124-CCCA-4855-93D6-4AEC0BC2316C")]
    [ProgId("MqIISUtil.IISManager")]
    public class IISManager : _IISManager
    {
        /// <summary>
        /// Set only by Init() or Init(ServerName). Every other member assumes one of them has
        /// already run, or that Commit() called one through ProcessMqIISConfig.
        /// </summary>
        private ServerManager srvMgr; //For IIS 7, Microsoft.Web.Administration.ServerManager: for IIS 6.0 DirectoryEntry or another WMI provider. http://msdn.microsoft.com/en-us/library/bb763173(v=vs.90).aspx
        private MqIISConfig _mqIISConfig;
        /// <summary>
        /// An empty string means the local machine. GetURL uses the machine name in that case,
        /// otherwise this value as the host.
        /// </summary>
        private String _ServerName;
        /// <summary>
        /// When true, Commit() skips adding DefaultDoc entries after the main commit.
        /// </summary>
        private bool _IgnoreDefaultDocsOnCommit;

        /// <summary>
        /// Construct new instance of IISManager class
        /// </summary>
        public IISManager()
        {
            // Every instance makes sure the process-wide Trace listeners hold the event log
            // listener, so logging starts before any other call.
            EnableLoggingToEventLog();
            Trace.TraceInformation("mqIISUtil started");

            Trace.TraceInformation("Set mqIISConfig to null");
            this._mqIISConfig = null;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~IISManager()
        {
            // Removes only the listener named "mqIISUtil", which is the file listener. The event
            // log listener added by the constructor stays registered.
            DisableLogging();
        }

        #region INITIALISE

        /// <summary>
        /// Manage local IIS server
        /// </summary>
        public void Init()
        {
            Trace.TraceInformation("Using default IIS server");
            // The empty name is the marker GetURL checks to fall back to Environment.MachineName.
            this._ServerName = "";

            Trace.TraceInformation("Create instance of Microsoft.Web.Administration.ServerManager with default server");
            this.srvMgr = new ServerManager();
        }

        /// <summary>
        /// Manage a remote IIS server
        /// </summary>
        public void Init(String ServerName)
        {
            Trace.TraceInformation("Using IIS server, " + ServerName);
            this._ServerName = ServerName;

            Trace.TraceInformation("Create instance of Microsoft.Web.Administration.ServerManager with server, " + ServerName);
            // Later GetURL calls build URLs with this server name as the host.
            this.srvMgr = ServerManager.OpenRemote(ServerName);
        }

        /// <summary>
        /// Used when default docs already exist for all new applications when calling Commit() function
        /// </summary>
        public bool IgnoreDefaultDocsOnCommit
        {
            get { return _IgnoreDefaultDocsOnCommit; }
            set { _IgnoreDefaultDocsOnCommit = value; }
        }
        #endregion
        #region LOG TO EVENT LOG OR FILE
        /// <summary>
        /// Execute config IIS batch file to save applicationhost.config to new Config/ folder below localhost\.vs\{solution name}
        /// </summary>
        /// <param name="BatchFile">Batch File Path and Name</param>
        /// <returns></returns>
        public bool ExecuteConfigIISBat(string BatchFile)
        {

            Trace.TraceInformation("Config IIS batch file location, " + BatchFile);
            // Only the exit code decides the result. A non-zero code returns false, and the read
            // output is not inspected.
            using (var process = new Process())
            {
                var startInfo = new ProcessStartInfo(BatchFile);
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardError = true;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                process.StartInfo = startInfo;
                process.Start();
                // The error output is drained in the background and standard output is read to the
                // end before WaitForExit, so the child cannot block on a full pipe.
                process.BeginErrorReadLine();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    Trace.TraceError(String.Format("ConfigIIS.Bat error, ExitCode was {0}", process.ExitCode));
                    return false;
                }
                Trace.TraceInformation(BatchFile + ", completed without known error");
                return true;
            }
        }

        /// <summary>
        /// Configure logging to the Windows Application Event Log 
        /// </summary>
        public void EnableLoggingToEventLog()
        {
            MqEventLogTraceListener myWriter = new MqEventLogTraceListener();
            // With AutoFlush on, each trace entry is written out at once instead of waiting for
            // the listener to be flushed or closed.
            Trace.AutoFlush = true;
            // One event log listener serves the process, so each entry is logged once.
            if (!Trace.Listeners.OfType<MqEventLogTraceListener>().Any())
            {
                Trace.Listeners.Add(myWriter);
            }
            Trace.TraceInformation("Logging started, logging to event log");
        }

        /// <summary>
        /// Configure output to a file, Specify LogFilePathFileName in Init()
        /// </summary>
        /// <param name="LogFilePathFileName">eg. "C:\\Logs\\IISUtilTest.log"</param>
        public void EnableLoggingToFile(string LogFilePathFileName)
        {           
            Trace.AutoFlush = true;          
            // The listener is named "mqIISUtil" so DisableLogging can remove it by that name.
            // File.Create overwrites an existing log file.
            Trace.Listeners.Add(new TextWriterTraceListener(File.Create(LogFilePathFileName), "mqIISUtil"));          
            Trace.TraceInformation("Logging started, loging to text file");  
        }

        /// <summary>
        /// Disable any logging
        /// </summary>
        public void DisableLogging()
        {
            Trace.TraceInformation("Logging stopped");
            Trace.AutoFlush = false;
            // Remove by name only matches the file listener added by EnableLoggingToFile; it is
            // closed first, which releases the log file.
            Trace.Listeners["mqIISUtil"]?.Close();
            Trace.Listeners.Remove("mqIISUtil");
        }

        #endregion
        #region APPLICATION POOLS
        /// <summary>
        /// Configures the application pool assigned to a Web site's default application.
        /// </summary>
        /// <param name="SiteName">Name of Site</param>
        /// <param name="ApplicationPoolName">Application Pool Name</param>
        public void AssignSiteAppPool(string SiteName, string ApplicationPoolName)
        {            
            // Changes the pool used by new applications in the site. Applications that already
            // exist keep their current pool.
            Site site = this.srvMgr.Sites[SiteName];            
            site.ApplicationDefaults.ApplicationPoolName = ApplicationPoolName;
        }

        /// <summary>
        /// Create application pool - using MqApplicationPool class
        /// </summary>
        /// <param name="mqAppPool">Configuration Instance</param>
        public void CreateApplicationPool(MqApplicationPool mqAppPool)
        {
            // Idempotent: an existing pool of the same name (case-insensitive) is left untouched,
            // and its settings are not updated.
            if (ApplicationPoolExists(mqAppPool.Name))
            {
                Trace.TraceInformation("Skipped creation of Application Pool, " + mqAppPool.Name + ", as application pool of that name already exists");
                return;
            }

            Trace.TraceInformation("Creating application pool object for application pool named " + mqAppPool.Name);
            ApplicationPool newAppPool = srvMgr.ApplicationPools.Add(mqAppPool.Name);

            newAppPool.QueueLength = mqAppPool.AppPoolQueueLength;
            newAppPool.Cpu.Limit = mqAppPool.CPULimit;
            // Seconds are converted to a TimeSpan, so 1200 becomes 20 minutes.
            newAppPool.ProcessModel.IdleTimeout = new TimeSpan(0, 0, mqAppPool.IdleTimeoutSeconds);
            newAppPool.Recycling.PeriodicRestart.Memory = mqAppPool.PeriodicRestartMemory;
            // The private memory recycle limit has its own configured value.
            newAppPool.Recycling.PeriodicRestart.PrivateMemory = mqAppPool.PeriodicRestartPrivateMemory;
            newAppPool.Recycling.PeriodicRestart.Requests = mqAppPool.PeriodicRestartRequests;
            // Same seconds-to-TimeSpan conversion; 86400 gives one day.
            newAppPool.Recycling.PeriodicRestart.Time = new TimeSpan(0, 0, mqAppPool.PeriodicRestartTimeSeconds);
            newAppPool.ProcessModel.PingingEnabled = mqAppPool.PingingEnabled;
            newAppPool.Failure.RapidFailProtection = mqAppPool.RapidFailProtection;
            newAppPool.ProcessModel.MaxProcesses = mqAppPool.ProcessesLimit;
            newAppPool.ManagedRuntimeVersion = mqAppPool.Runtime;
            newAppPool.Enable32BitAppOnWin64 = mqAppPool.Enable32bit;            

            if (string.IsNullOrEmpty(mqAppPool.Identity))
            {
                Trace.TraceInformation("Application pool Identity not set, use default");
            }
            else
            {
                Trace.TraceInformation("Application pool Identity is " + mqAppPool.Identity);
                try
                {                    
                    // The text must match a ProcessModelIdentityType member name exactly.
                    // Enum.Parse is case-sensitive here.
                    newAppPool.ProcessModel.IdentityType = (ProcessModelIdentityType)Enum.Parse(typeof(ProcessModelIdentityType), mqAppPool.Identity);  
                }
                catch (Exception e)
                {
                    // A bad identity is logged and the pool keeps its default identity. Creation
                    // carries on rather than failing.
                    Trace.TraceError("Failed to assign Identity - " + e.Message);
                }
            }

            if (mqAppPool.IsClassic)
            {
                newAppPool.ManagedPipelineMode = ManagedPipelineMode.Classic;
            }
            else
            {
                newAppPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
            }
        }

        /// <summary>
        /// Does the application pool exists, compare using ApplicationPoolName
        /// </summary>
        /// <param name="ApplicationPoolName">Application Pool Name</param>
        /// <returns>IIS Application pool exists, true or not, false</returns>
        public bool ApplicationPoolExists(string ApplicationPoolName)
        {
            bool poolExists = false;
            foreach (Microsoft.Web.Administration.ApplicationPool appPool in srvMgr.ApplicationPools)
            {                
                // Names are compared without regard to case. The loop checks every pool and does
                // not stop at the first match.
                if (appPool.Name.ToUpper() == ApplicationPoolName.ToUpper())
                {
                    poolExists = true;
                }
            }
            return poolExists;
        }

        /// <summary>
        /// Create application pool
        /// </summary>        
        /// <param name="ApplicationPoolName">Application Pool Name</param>
        /// <param name="RuntimeVerion">Version of the .NET runtime assigned to the application pool e.g. "v2.0" or "v1.1", or assign ""v4.0" if running In IIS 7.0 On Windows Vista Or Windows Server 2008</param>
        /// <param name="IsClassic">Use classic pipeline. Setting to false will use Integrated pipeline mode.</param>
        public void CreateApplicationPool(string ApplicationPoolName, string RuntimeVerion, bool IsClassic)
        {
            // Unlike the MqApplicationPool overload, this one does no existence check before
            // adding.
            ApplicationPool ap = srvMgr.ApplicationPools.Add(ApplicationPoolName);
            ap.ManagedRuntimeVersion = RuntimeVerion;

            if (IsClassic)
            {
                ap.ManagedPipelineMode = ManagedPipelineMode.Classic;
            }
            else
            {
                ap.ManagedPipelineMode = ManagedPipelineMode.Integrated;
            }
        }
        #endregion
        #region APPLICATIONS
        /// <summary>
        /// Get an application with in site - using site name and application name
        /// </summary>
        /// <param name="SiteName">Name of Site</param>
        /// <param name="ApplicationName">Name of Application</param>
        /// <returns>IIS Application class</returns>
        public Application GetApplication(string SiteName, string ApplicationName)
        {
            // Application paths are stored with a leading slash, so "" addresses the site's root
            // application "/".
            return srvMgr.Sites[SiteName].Applications["/" + ApplicationName];     
        }

        /// <summary>
        /// Does the application exist
        /// </summary>
        /// <param name="SiteName">Name of Site</param>
        /// <param name="ApplicationName">Name of Application</param>
        /// <returns>IIS Application name exists, true or not, false</returns>
        public bool ApplicationExists(string SiteName, string ApplicationName)
        {
            bool appExists = false;
            foreach (Microsoft.Web.Administration.Application app in srvMgr.Sites[SiteName].Applications)
            {                
                // Case-insensitive comparison against the "/"-prefixed path. An empty name matches
                // the root application.
                if (app.Path.ToUpper() == "/" + ApplicationName.ToUpper())
                {
                    appExists = true;
                }
            }
            return appExists;
        }

        /// <summary>
        /// Create application
        /// </summary>
        /// <param name="SiteName">Name of Site</param>
        /// <param name="ApplicationName">Name of Application</param>
        /// <param name="PhysicalPath">Physical Path of Application, supports using the $PROGFILES$ token for the program files folder, e.g. $PROGFILES$\Demo</param>
        public void CreateApplication(string SiteName, string ApplicationName, string PhysicalPath)
        {
            Microsoft.Web.Administration.Site site = srvMgr.Sites[SiteName];
            // Stored under the "/"-prefixed path that GetApplication, ApplicationExists and
            // DeleteApplication look up; the physical path is expanded.
            site.Applications.Add("/" + ApplicationName, ParsePhysicalLocation(PhysicalPath));
        }

        /// <summary>
        /// Delete application
        /// </summary>
        /// <param name="SiteName">Name of Site</param>
        /// <param name="ApplicationName">Name of Application</param>
        public void DeleteApplication(string SiteName, string ApplicationName)
        {
            MqApplication mqApplication = new MqApplication();
            mqApplication.SiteName = SiteName;
            mqApplication.Name = ApplicationName;
            DeleteApplication(mqApplication);
        }

        /// <summary>
        /// Delete application
        /// </summary>
        /// <param name="mqApplication">IISApp Configuration Instance</param>
        public void DeleteApplication(MqApplication mqApplication)
        {
            Site site;
            // Site lookup precedence: SiteID when set, else the first site when SiteName is empty,
            // else lookup by SiteName.
            if (mqApplication.SiteID != null)
            {
                // An unknown ID makes GetSiteName return "", so the lookup that follows uses an
                // empty site name.
                string SiteName = GetSiteName(int.Parse(mqApplication.SiteID.ToString()));
                site = srvMgr.Sites[SiteName];
            }
            else if (mqApplication.SiteName == string.Empty)
            {
                site = srvMgr.Sites[0];
            }
            else
            {
                site = srvMgr.Sites[mqApplication.SiteName];
            }
            
            // Looks up the "/"-prefixed path, matching how CreateApplication(MqApplication) adds
            // applications.
            Microsoft.Web.Administration.Application deletedApplication = site.Applications["/" + mqApplication.Name];
            site.Applications.Remove(deletedApplication);
        }

        /// <summary>
        /// Create Application
        /// </summary>
        /// <param name="mqApplication">IISApp Configuration Instance</param>
        /// <returns>IIS Application class</returns>
        public Application CreateApplication(MqApplication mqApplication)
        {
            Microsoft.Web.Administration.Site site;
            // Same site precedence as DeleteApplication: SiteID, then the first site, then
            // SiteName.
            if (mqApplication.SiteID != null)
            {
                string SiteName = GetSiteName(int.Parse(mqApplication.SiteID.ToString()));
                site = srvMgr.Sites[SiteName];
            }
            else if (mqApplication.SiteName == string.Empty)
            {
                site = srvMgr.Sites[0];
            }
            else
            {                
                site = srvMgr.Sites[mqApplication.SiteName];
            }
            Trace.TraceInformation("Create application called " + mqApplication.Name + " in site " + site.Name);

            Microsoft.Web.Administration.Application newApplication;
            // Idempotent for the application itself: an existing one is reused. Authentication,
            // pool and anonymous settings below are still reapplied to it.
            if (ApplicationExists(site.Name, mqApplication.Name))
            {
                Trace.TraceInformation("Application already exists");
                newApplication = GetApplication(site.Name, mqApplication.Name);
            }
            else
            {
                Trace.TraceInformation("Application doesn't exists");
                string physicalLocation = ParsePhysicalLocation(mqApplication.PhysicalLocation);
                newApplication = site.Applications.Add("/" + mqApplication.Name, physicalLocation);
            }
            
            // The location has the form "SiteName/AppName". For example, site "Default Web Site"
            // and path "/Shop" give "Default Web Site/Shop".
            string LocationPath = site.Name + newApplication.Path;

            // WindowsAuthentication is compared to true and false separately. Any other value
            // leaves the setting unchanged at this location.
            if (mqApplication.WindowsAuthentication == true)
            {
                EnableWindowsAuthentication(LocationPath);
            }
            if (mqApplication.WindowsAuthentication == false)
            {
                DisableWindowsAuthentication(LocationPath);
            }

            // An empty pool name keeps whatever pool the application already has or inherits.
            if (mqApplication.AppPoolName != string.Empty)
            {
                newApplication.ApplicationPoolName = mqApplication.AppPoolName;
            }

            // Anonymous settings are written only when a username is present. A password without a
            // username is ignored.
            if (mqApplication.AnonymousUsername != string.Empty)
            {                
                EnableAnonymousUser(LocationPath);
                if (!mqApplication.AnonymousPasswordEncrypted)
                {
                    SetAnonymousUser(LocationPath, mqApplication.AnonymousUsername, mqApplication.AnonymousPassword, mqApplication.AnonymousPasswordEncrypted);
                }
                else
                {
                    // Passwords stored encrypted, as ReadVDInfo stores them, are decrypted here so
                    // the plain value is written to IIS.
                    CMqStringManipulation objPassDecrypt = new CMqStringManipulation();
                    string encryptedPassword = mqApplication.AnonymousPassword;
                    String anonymousPassword = objPassDecrypt.MqDecrypt(ref encryptedPassword);
                    SetAnonymousUser(LocationPath, mqApplication.AnonymousUsername, anonymousPassword, mqApplication.AnonymousPasswordEncrypted);
                }
            }
            return newApplication;
        }

        /// <summary>
        /// Expands the $PROGFILES$ token to the Program Files folder. Paths without the token are
        /// returned unchanged.
        /// </summary>
        private string ParsePhysicalLocation(string physicalLocation)
        {
            string UpperPhysicalLocation = physicalLocation.ToUpper();
            if (UpperPhysicalLocation.Contains("$PROGFILES$"))
            {
                string ProgramFilesDirectory = Environment.GetEnvironmentVariable("ProgramFiles");

                // True in a 64-bit process (pointer size 8), or in a 32-bit process on 64-bit
                // Windows, where PROCESSOR_ARCHITEW6432 is set. Either way the x86 folder is used.
                if (8 == IntPtr.Size 
                    || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
                {
                    ProgramFilesDirectory = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                }
                // For example, "$PROGFILES$\Demo" becomes "C:\Program Files (x86)\Demo" when that
                // is the x86 folder. The token is matched in any case, as checked above.
                return Regex.Replace(physicalLocation, Regex.Escape("$PROGFILES$"), m => ProgramFilesDirectory, RegexOptions.IgnoreCase);
            }
            else
            {
                return physicalLocation;
            }
        }    

        /// <summary>
        /// Create Virtual Directory
        /// </summary>
        /// <param name="mqVirtualDirectory">IISVDir Configuration Instance</param>
        public void CreateVirtualDirectory(MqVirtualDirectory mqVirtualDirectory)
        {
            Microsoft.Web.Administration.Site site;
            // Same site precedence as for applications: SiteID, then the first site, then
            // SiteName.
            if (mqVirtualDirectory.SiteID != null)
            {
                String SiteName = GetSiteName(int.Parse(mqVirtualDirectory.SiteID.ToString()));
                site = srvMgr.Sites[SiteName];
            }
            else if (mqVirtualDirectory.SiteName == string.Empty)
            {
                site = srvMgr.Sites[0];
            }
            else
            {
                site = srvMgr.Sites[mqVirtualDirectory.SiteName];
            }

            Microsoft.Web.Administration.Application application;
            // An empty ApplicationName targets the site's first application. A non-empty name is
            // the application's path, its leading "/" added when missing.
            if (mqVirtualDirectory.ApplicationName == string.Empty)
            {
                application = site.Applications[0];
            }
            else
            {
                application = site.Applications["/" + mqVirtualDirectory.ApplicationName.TrimStart('/')];
            }

            VirtualDirectory vir = application.VirtualDirectories.CreateElement();
            // The physical path is used as given; $PROGFILES$ is not expanded for virtual
            // directories.
            vir.PhysicalPath = mqVirtualDirectory.PhysicalLocation;
            // The path is relative to the application, so name "img" becomes "/img".
            vir.Path = "/" + mqVirtualDirectory.Name;
            application.VirtualDirectories.Add(vir);
        }

        /// <summary>
        /// Create Virtual Directory
        /// </summary>
        public void CreateVirtualDirectory(String SiteName, String VirtualDirectoryName, String VirtualDirectoryPhysicalLocation)
        {
            // Always places the directory under the site's first application.
            VirtualDirectory vir = srvMgr.Sites[SiteName].Applications[0].VirtualDirectories.CreateElement();
            vir.PhysicalPath = VirtualDirectoryPhysicalLocation;
            vir.Path = "/" + VirtualDirectoryName;
            srvMgr.Sites[SiteName].Applications[0].VirtualDirectories.Add(vir);
        }

        /// <summary>
        /// Does the Virtual Directory exist
        /// </summary>
        /// <param name="SiteName">Name of Site</param>
        /// <param name="VirtualDirectoryName">Name of Virtual Directory</param>
        /// <returns>IIS Virtual Directory name exists, true or not, false</returns>
        public bool VirtualDirectoryExists(string SiteName, string VirtualDirectoryName)
        {
            bool dirExists = false;
            // Only the root application's directories are searched, not those of other
            // applications.
            foreach (VirtualDirectory dir in GetApplication(SiteName, "").VirtualDirectories)
            {               
                if (dir.Path.ToUpper() == "/" + VirtualDirectoryName.ToUpper())
                {
                    dirExists = true;
                }
            }
            return dirExists;
        }
        #endregion
        #region SITES
        /// <summary>
        /// Create Site
        /// </summary>
        /// <param name="SiteName">Name of Site</param>
        /// <param name="PhysicalLocation">Physical Location, does not support $PROGFILES$</param>
        /// <param name="Port">Port Number</param>
        public void CreateSite(string SiteName, string PhysicalLocation, int Port)
        {
            // The physical location is taken literally, without token expansion.
            this.srvMgr.Sites.Add(SiteName, PhysicalLocation, Port);            
        }

        /// <summary>
        /// Get list of site names
        /// </summary>
        /// <returns>Object list of IIS site name</returns>
        public object[] GetSites()
        {
            List<object> sites = new List<object>();

            foreach (Site site in this.srvMgr.Sites)
            {
                sites.Add(site.Name);
                
            }
            return sites.ToArray();
        }

        /// <summary>
        /// Get list of site ID's
        /// </summary>
        /// <returns>list of IIS sites ID</returns>
        public object[] GetSitesByID()
        {
            List<object> sites = new List<object>();

            foreach (Site site in this.srvMgr.Sites)
            {
                // IDs are returned as strings inside object[] so the array can be consumed over
                // COM.
                sites.Add(site.Id.ToString());

            }
            return sites.ToArray();
        }

        /// <summary>
        /// Get site name
        /// </summary>
        /// <param name="SiteID">Site ID</param>
        /// <returns>IIS Site Name</returns>
        public string GetSiteName(int SiteID)
        {
            string returnSiteName = "";
            // Site.Id is a long, so the int ID is widened before comparison.
            long siteID = long.Parse(SiteID.ToString());
            foreach (Site site in srvMgr.Sites)
            {
                // Every site is scanned and the last match wins. An unknown ID returns "".
                if (site.Id == siteID)
                {
                    returnSiteName = site.Name;
                }
            }
            return returnSiteName;
        }

        /// <summary>
        /// Get site ID
        /// </summary>
        /// <param name="SiteName">Site Name</param>
        /// <returns>IIS Site ID</returns>
        public int GetSiteID(string SiteName)
        {
            long siteID = 0;
            foreach (Site site in srvMgr.Sites)
            {
                // Comparison is case-sensitive. An unknown name returns 0.
                if (site.Name == SiteName)
                {
                    siteID = site.Id;
                }
            }
            // Converted through a string, so an ID beyond int range throws instead of being
            // truncated.
            return int.Parse(siteID.ToString());
        }
        #endregion        
        #region DEFAULT DOCUMENTS
        /// <summary>
        /// Add default document to application
        /// </summary>
        /// <param name="SiteName">Name of Site</param>
        /// <param name="ApplicationName">Name of Application</param>
        /// <param name="DocumentName">Name of Document</param>
        /// <returns>True if successful in adding document, false if failed, i.e. already exists</returns>
        public bool AddDefaultDocumentToApplication(string SiteName, String ApplicationName, String DocumentName)
        {
            try
            {
                // Works on the application's own web.config level, not on applicationhost.config.
                Configuration config = srvMgr.Sites[SiteName].Applications["/" + ApplicationName].GetWebConfiguration();
                ConfigurationSection defaultDocumentSection = config.GetSection(@"system.webServer/defaultDocument");
                ConfigurationElementCollection filesCollection = defaultDocumentSection.GetCollection("files");
                ConfigurationElement fileElement = filesCollection.CreateElement();

                fileElement["value"] = DocumentName;

                filesCollection.Add(fileElement);
            }
            catch (Exception e)
            {
                // Any failure, not only a duplicate entry, returns false.
                Trace.TraceInformation("AddDefaultDocumentToApplication failed as already exists - " + e.Message);
                return false;
            }
            return true;
        }
        #endregion
        #region APPLICATION OR VIRTUAL DIRECTORY
        /// <summary>
        /// Does an application or a virtual directory with in an application exist
        /// </summary>
        /// <param name="SiteName">Name of Site</param>
        /// <param name="Name">Name of Name</param>
        /// <returns>IIS Application or IIS Virtual Directory exist, true or not, false</returns>
        public bool ApplicationOrVirtualDirectoryExists(string SiteName, string Name)
        {
            Trace.TraceInformation("ApplicationOrVirtualDirectoryExists started");
            bool existRes = false;            
            try
            {
                // Exceptions from either check, such as an unknown site, are logged and reported
                // as false.
                if (ApplicationExists(SiteName, Name))
                {
                    existRes = true;
                }
                else if (VirtualDirectoryExists(SiteName, Name))
                {
                    existRes = true;
                }               
            }
            catch (Exception e)
            {
                Trace.TraceError("Error in ApplicationOrVirtualDirectoryExistsm value SiteName = " + SiteName + ", Name = " + Name + " Error - " + e.Message);
            }
            Trace.TraceInformation("ApplicationOrVirtualDirectoryExists finished, result " + existRes.ToString());
            return existRes;
        }
        #endregion
        #region ANONYMOUS AUTHENTICATION
        /// <summary>
        /// Disable anonymous user to location
        /// </summary>
        /// <param name="Location">Can be applicationhost.config for everything or SiteName/ApplicationName</param>
        public void DisableAnonymousUser(string Location)
        {                        
            Trace.TraceInformation("Disable anonymous user for location, " + Location);
            Configuration config = srvMgr.GetApplicationHostConfiguration();
            // The section is read at the given location path inside applicationhost.config, so the
            // change lands in a location element there.
            ConfigurationSection anonAuthSection = config.GetSection("system.webServer/security/authentication/anonymousAuthentication", Location);
            anonAuthSection.SetAttributeValue("enabled", false);            
        }

        /// <summary>
        /// Enable Windows Authentication
        /// </summary>
        /// <param name="Location">Can be applicationhost.config for everything or SiteName/ApplicationName</param>
        public void EnableWindowsAuthentication(string Location)
        {
            Trace.TraceInformation("Enable Windows Authentication for location, " + Location);
            Configuration config = srvMgr.GetApplicationHostConfiguration();
            ConfigurationSection windowsAuthSection = config.GetSection("system.webServer/security/authentication/windowsAuthentication", Location);
            windowsAuthSection.SetAttributeValue("enabled", true);
        }

        /// <summary>
        /// Disable windows authentication
        /// </summary>
        /// <param name="Location">Can be applicationhost.config for everything or SiteName/ApplicationName</param>
        public void DisableWindowsAuthentication(string Location)
        {
            Trace.TraceInformation("Disable Windows Authentication for location, " + Location);
            Configuration config = srvMgr.GetApplicationHostConfiguration();
            ConfigurationSection windowsAuthSection = config.GetSection("system.webServer/security/authentication/windowsAuthentication", Location);
            windowsAuthSection.SetAttributeValue("enabled", false);
        }

        /// <summary>
        /// Set Anonymous User
        /// </summary>
        /// <param name="Location">Can be applicationhost.config for everything or SiteName/ApplicationName</param>
        /// <param name="Username">Username</param>
        /// <param name="Password">Password</param>
        /// <param name="PasswordEncrytped">Is the password encrypted? true/false</param>
        public void SetAnonymousUser(string Location, string Username, string Password, bool PasswordEncrytped)
        {
            Trace.TraceInformation("Set Anonymous User for location, " + Location);
            Configuration config = srvMgr.GetApplicationHostConfiguration();            
            ConfigurationSection anonAuthSection = config.GetSection("system.webServer/security/authentication/anonymousAuthentication", Location);
            anonAuthSection.SetAttributeValue("userName", Username);            
            // The password is stored exactly as passed. Callers must pass plain text, as
            // CreateApplication does after decrypting.
            anonAuthSection.SetAttributeValue("password", Password);
        }

        /// <summary>
        /// Enable anonymous user
        /// </summary>
        /// <param name="Location">Can be applicationhost.config for everything or SiteName/ApplicationName</param>
        public void EnableAnonymousUser(string Location)
        {
            Trace.TraceInformation("Enable Anonymous User for location, " + Location);
            Configuration config = srvMgr.GetApplicationHostConfiguration();
            ConfigurationSection anonAuthSection = config.GetSection("system.webServer/security/authentication/anonymousAuthentication", Location);
            anonAuthSection.SetAttributeValue("enabled", true);           
        }

        /// <summary>
        /// Get anonymous user username
        /// </summary>
        /// <param name="SiteID">Site ID</param>
        /// <param name="ApplicationName">Application Name</param>
        /// <returns>IIS Anonymous user name</returns>
        public string GetAnonymousUsername(int SiteID, string ApplicationName)
        {
            string SiteName = GetSiteName(SiteID);
            Application application = GetApplication(SiteName, ApplicationName);
            Configuration config = application.GetWebConfiguration();
            ConfigurationSection anonAuthSection = config.GetSection("system.webServer/security/authentication/anonymousAuthentication");
            // Reads the effective value at the application's web configuration level.
            return anonAuthSection.GetAttributeValue("userName").ToString();
        }

        /// <summary>
        /// Get anonymous user password
        /// </summary>
        /// <param name="SiteID">Site ID</param>
        /// <param name="ApplicationName">Application Name</param>
        /// <returns>IIS Anonymous User Password</returns>
        public string GetAnonymousPassword(int SiteID, string ApplicationName)
        {
            string SiteName = GetSiteName(SiteID);
            Application application = GetApplication(SiteName, ApplicationName);
            Configuration config = application.GetWebConfiguration();
            ConfigurationSection anonAuthSection = config.GetSection("system.webServer/security/authentication/anonymousAuthentication");
            return anonAuthSection.GetAttributeValue("password").ToString();
        }
        #endregion
        #region CONFIG INFO
        /// <summary>
        /// Get the physical path for an application
        /// </summary>
        /// <param name="SiteID">Site ID</param>
        /// <param name="ApplicationName">Application Name</param>
        /// <returns>IIS application physical path</returns>
        public string GetPhysicalPath(int SiteID, string ApplicationName)
        {
            string SiteName = GetSiteName(SiteID);            
            Application application = GetApplication(SiteName, ApplicationName);
            // The first virtual directory is the application's root "/" directory, whose path is
            // the application's physical path.
            string SitePath = application.VirtualDirectories[0].PhysicalPath;
            return SitePath;                       
        }

        /// <summary>
        /// Get Default Docs
        /// </summary>
        /// <param name="SiteID">Site ID</param>
        /// <param name="ApplicationName">Application Name</param>
        /// <returns>list of IIS default documents</returns>
        public object[] GetDefaultDocs(int SiteID, string ApplicationName)
        {                 
            List<object> defaultDocs = new List<object>();
            string SiteName = GetSiteName(SiteID);            
            Application application = GetApplication(SiteName, ApplicationName);

            Configuration config = application.GetWebConfiguration();
            ConfigurationSection defaultDocumentSection = config.GetSection("system.webServer/defaultDocument");
            foreach (ConfigurationElement element in defaultDocumentSection.GetCollection("files"))
            {
                // Entries are returned in configured order, so index 0 is the first document IIS
                // tries.
                defaultDocs.Add(element.GetAttribute("value").Value);                
            }

            return defaultDocs.ToArray();
        }

        /// <summary>
        /// Get Default Doc
        /// </summary>
        /// <param name="SiteID">Site ID</param>
        /// <param name="ApplicationName">Application Name</param>
        /// <returns>IIS default document</returns>
        public string GetDefaultDoc(int SiteID, string ApplicationName)
        {
            Object[] defaultDocs = GetDefaultDocs(SiteID, ApplicationName);
            // Throws when no default documents are configured.
            return defaultDocs[0].ToString();
        }

        /// <summary>
        /// Get URL
        /// </summary>
        /// <param name="SiteID">Site ID</param>
        /// <param name="ApplicationName">Application Name</param>
        /// <param name="ReturnDefaultDoc">Return with default document</param>
        /// <returns>IIS URL</returns>
        public string GetURL(int SiteID, string ApplicationName, bool ReturnDefaultDoc)
        {
            string SiteName = GetSiteName(SiteID);
            Site site = srvMgr.Sites[SiteName];            
            Application application = GetApplication(SiteName, ApplicationName);

            string Port = "";
            string Protocol = "";
            string MyHostname = "";

            // Every HTTP or HTTPS binding is examined and the last one with a well-formed
            // "ip:port:host" value wins.
            foreach (ConfigurationElement element in site.GetCollection("bindings"))
            {
                string protocol = (string)element["protocol"];
                string bindingInformation = (string)element["bindingInformation"];

                if (protocol.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    // For example, "*:8080:" splits into "*", "8080" and "", which gives port
                    // "8080".
                    string[] items = bindingInformation.Split(':');
                    if (items.Length == 3)
                    {
                        Port = items[1];
                        Protocol = protocol;
                    }
                }
            }

            if (this._ServerName == "")
            {
                MyHostname = Environment.MachineName;
            }
            else
            {
                MyHostname = this._ServerName;
            }

            // Port 80 is left out of the URL. Any other port, including 443, is written out
            // explicitly.
            if (Port == "80")
            {
                Port = "";
            }
            else
            {
                Port = ":" + Port;
            }

            string url = Protocol + "://" + MyHostname + Port + application.Path;
            if (ReturnDefaultDoc)
            {
                return url.TrimEnd('/') + "/" + GetDefaultDoc(SiteID, ApplicationName);
            }
            return url;
        }      

        #endregion
        #region SERVER HEALTH
        /// <summary>
        /// Get the default web application manager user name
        /// </summary>
        /// <returns>name of the defualt user identity for the WAM process</returns>
        public string GetDefaultWAMUserName()
        {
            // Reads the server-wide application pool defaults, not the settings of any single
            // pool.
            return srvMgr.ApplicationPoolDefaults.ProcessModel.UserName;
        }

        /// <summary>
        /// Is World Wide Web Server Service installed
        /// </summary>
        /// <returns>true if World Wide Web Server Service installed</returns>
        public bool IsW3SVCInstalled()
        {
            // Compared by exact service name. A stopped or disabled service still counts as
            // installed.
            foreach (ServiceController scTemp in ServiceController.GetServices())
            {
                if (scTemp.ServiceName == "W3SVC")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Get the version of IIS installed a/o MajorVersion (IIS 7.5) and MinorVersion (IIS 7.0) properties
        /// </summary>
        /// <returns>IIS Version</returns>
        public Version GetIISVersion()
        {
            using (RegistryKey componentsKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\InetStp", false))
            {
                if (componentsKey != null)
                {
                    // Registry DWORD values come back as int, so a direct cast is used. -1 marks a
                    // missing value.
                    int majorVersion = (int)componentsKey.GetValue("MajorVersion", -1);
                    int minorVersion = (int)componentsKey.GetValue("MinorVersion", -1);

                    if (majorVersion != -1 && minorVersion != -1)
                    {
                        return new Version(majorVersion, minorVersion);
                    }
                }

                // Version 0.0 means IIS was not found in the registry.
                return new Version(0, 0);
            }
        }

        /// <summary>
        /// Get the Major version of IIS installed
        /// </summary>
        /// <returns>IIS Major Version</returns>
        public int GetIISMajorVersion()
        {
            Version iisVersion = GetIISVersion();
            return iisVersion.Major;
        }
        #endregion
        #region CONFIGURATION OVERRIDE
        /// <summary>
        /// For site to site
        /// </summary>
        /// <param name="Configuartion">Configuration to enable override of</param>
        /// <param name="SiteName">Name of Site</param>
        public void EnableOverride(string Configuartion, string SiteName)
        {            
            Microsoft.Web.Administration.Configuration config = srvMgr.GetApplicationHostConfiguration();
            // The section is addressed at the site location in applicationhost.config, so
            // overriding is allowed for that site only.
            ConfigurationSection section = config.GetSection(Configuartion, SiteName);
            section.OverrideMode = Microsoft.Web.Administration.OverrideMode.Allow;
        }

        /// <summary>
        /// For site to applicationhost.config
        /// </summary>
        /// <param name="Configuartion">Configuration to enable override of</param>
        public void EnableOverride(string Configuartion)
        {            
            Microsoft.Web.Administration.Configuration config = srvMgr.GetApplicationHostConfiguration();
            // No location is given, so the change applies server-wide.
            ConfigurationSection section = config.GetSection(Configuartion);            
            section.OverrideMode = Microsoft.Web.Administration.OverrideMode.Allow;
        }
        #endregion
        #region CONFIG FUNCTIONS
        /// <summary>
        /// Clear the internal _mqIISConfig object used to store configuration to make changes later
        /// </summary>
        public void ClearMqIISConfig()
        {
            this._mqIISConfig = null;
        }

        /// <summary>
        /// Read a configuration xml file and create _mqIISConfig object
        /// </summary>
        /// <param name="ConfigPathFileName">Path File Name of the XML Configuration File</param>
        public void ReadConfig(string ConfigPathFileName)
        {
            Trace.TraceInformation("Read config file, " + ConfigPathFileName);
            string xmlString = System.IO.File.ReadAllText(ConfigPathFileName);
            // Replaces any configuration already collected, including entries added by ReadVDInfo.
            this._mqIISConfig = XMLHelper.DeserializeObject<MqIISConfig>(xmlString);            
        }

        /// <summary>
        /// Read MqIISConfig object and create _mqIISConfig object
        /// </summary>
        /// <param name="mqIISConfig">MqIISConfig Config Object</param>
        public void ReadConfig(MqIISConfig mqIISConfig)
        {
            this._mqIISConfig = mqIISConfig;
        }

        /// <summary>
        /// Read a configuration xml file and create _mqIISConfig object, then process it using Commit commands
        /// </summary>
        /// <param name="ConfigPathFileName">Path File Name of the XML Configuration File</param>
        public void ReadConfigAndCommit(string ConfigPathFileName)
        {           
            EnableLoggingToEventLog();
            ReadConfig(ConfigPathFileName);
            // Commit() both applies the configuration and saves it to IIS.
            Commit();            
        }        

        /// <summary>
        /// Writes the _mqIISConfig object to a file
        /// </summary>
        /// <param name="ConfigPathFileName">Path File Name for output</param>
        public void WriteConfig(string ConfigPathFileName)
        {
            Trace.TraceInformation("Write config file, " + ConfigPathFileName);
            string xmlString = XMLHelper.SerializeObject<MqIISConfig>(this._mqIISConfig);
            System.IO.File.WriteAllText(ConfigPathFileName, xmlString);
        }

        /// <summary>
        /// Process mqIISConfig object
        /// </summary>
        private void ProcessMqIISConfig()
        {
            // Connects the ServerManager first, because everything below works on it. A remote
            // server in the config wins over any earlier Init call.
            if (!string.IsNullOrEmpty(this._mqIISConfig.ServerName))
            {
                Init(this._mqIISConfig.ServerName);
            }
            else
            {
                Init();
            }               

            // Order is fixed: pools are created first so that applications created later can be
            // assigned to them.
            foreach (MqApplicationPool appPool in this._mqIISConfig.MqApplicationPools)
            {
                // Instances == 0 creates one pool. With N > 0, the base pool plus N numbered
                // copies are created, e.g. "Pool", "Pool00" and "Pool01" for N = 2.
                int iMultiTimes = appPool.Instances;
                if (appPool.Instances == 0)
                {
                    CreateApplicationPool(appPool);                    
                }
                else
                {
                    string MultiAppPoolName = appPool.Name;
                    CreateApplicationPool(appPool);
                    for (int i = 0; i <= iMultiTimes - 1; i++)
                    {
                        // Each copy is cloned, so the base pool's configured name stays unchanged.
                        MqApplicationPool appPool_loop = (MqApplicationPool)appPool.Clone();
                        appPool_loop.Name = MultiAppPoolName + i.ToString("00");
                        CreateApplicationPool(appPool_loop);
                    }
                }
            }

            foreach (MqVirtualDirectory virtualDir in this._mqIISConfig.MqVirtualDirectories)
            {
                int iMultiTimes = virtualDir.Instances;
                if (virtualDir.Instances == 0)
                {
                    CreateVirtualDirectory(virtualDir);
                }
                else
                {
                    string MultiVirtualDirName = virtualDir.Name;
                    CreateVirtualDirectory(virtualDir);
                    for (int i = 0; i <= iMultiTimes - 1; i++)
                    {
                        virtualDir.Name = MultiVirtualDirName + i.ToString("00");
                        CreateVirtualDirectory(virtualDir);
                    }
                    virtualDir.Name = MultiVirtualDirName;
                }
            }

            foreach (MqApplication app in this._mqIISConfig.MqApplications)
            {
                int iMultiTimes = app.Instances;
                if (app.Instances == 0)
                {                    
                    // Applications come after virtual directories and before overrides and
                    // removals.
                    CreateApplication(app);
                }
                else
                {
                    // With N > 0, the base application is created, followed by copies named with a
                    // two-digit suffix, e.g. "App00" to "App04" for N = 5.
                    string MultiAppName = app.Name;
                    string MultiAppPoolName = app.AppPoolName;
                    if (!string.IsNullOrEmpty(MultiAppPoolName))
                    {
                        app.AppPoolName = MultiAppPoolName;
                    }                    
                    CreateApplication(app);
                    for (int i = 0; i <= iMultiTimes - 1; i++)
                    {

                        MqApplication app_loop = (MqApplication)app.Clone();
                        app_loop.Name = MultiAppName + i.ToString("00");
                        if (!string.IsNullOrEmpty(MultiAppPoolName))
                        {                            
                            // Each copy gets the same-numbered pool ("Pool03" for "App03") when
                            // per-instance pools are requested. Those pools exist when ReadVDInfo
                            // was told to create them.
                            if (app_loop.CreateAppPoolInstances)
                            {
                                app_loop.AppPoolName = MultiAppPoolName + i.ToString("00");
                            }
                            else
                            {
                                app_loop.AppPoolName = MultiAppPoolName;
                            }
                        }                        
                        CreateApplication(app_loop);
                    }
                }
            }
            // Each override is applied server-wide, not to a single site.
            foreach (string Override in this._mqIISConfig.MqOverrides)
            {
                EnableOverride(Override);
            }

            // Removals run last, so an application created above and also listed here ends up
            // removed.
            foreach (MqApplication app in this._mqIISConfig.MqApplicationsRemove)
            {
                DeleteApplication(app);                 
            }
        }
        #endregion
        #region IMPORT MAPPED VD INFORMATION
        /// <summary>
        /// Read VD Information - used to manage mapped vd
        /// </summary>
        /// <param name="CreateAppPool">Optional - Also create Application Pools from mapped vd info - default is false</param>
        public void ReadVDInfo(object mqVDInfoClassObj, bool CreateAppPool = false)
        {
            // The argument is an object so the call can come across COM. Any other type throws
            // InvalidCastException.
            MqWVD.CMqVDInfo mqVDInfo = (MqWVD.CMqVDInfo)mqVDInfoClassObj;

            Trace.TraceInformation("Started ReadVDInfo");
            Trace.TraceInformation("Check if mqIISConfig is null");
            // Keeps adding to any configuration already collected, so several calls build one
            // batch for a single Commit().
            if (this._mqIISConfig == null)
            {
                Trace.TraceInformation("Initalise mqIISConfig");
                this._mqIISConfig = new MqIISConfig();
            }
            else
            {
                Trace.TraceInformation("mqIISConfig already exists, not null");
            }

            Trace.TraceInformation("Create new mqApplication object");
            MqApplication app = new MqApplication();

            Trace.TraceInformation("Check WebServer property is not null or empty");
            if (!string.IsNullOrEmpty(mqVDInfo.WebServer))
            {

                Trace.TraceInformation("Set ServerName of mqApplication - " + mqVDInfo.WebServer.Trim());
                // The last call with a non-empty WebServer decides the target server for the whole
                // batch.
                this._mqIISConfig.ServerName = mqVDInfo.WebServer.Trim();
            }
            else
            {
                Trace.TraceInformation("WebServer property is null or empty");
            }

            Trace.TraceInformation("Set WebSite ID - " + mqVDInfo.WebSite);
            int iWebSiteID = mqVDInfo.WebSite;
            // Because SiteID is set here, site lookup in CreateApplication uses the ID, and
            // WebSiteName only serves as a fallback.
            app.SiteID = iWebSiteID;

            Trace.TraceInformation("Set WebSite name - " + mqVDInfo.WebSiteName);
            string sWebSiteName = mqVDInfo.WebSiteName;
            app.SiteName = sWebSiteName;

            Trace.TraceInformation("Set VD Name - " + mqVDInfo.VDName);
            app.Name = mqVDInfo.VDName;

            Trace.TraceInformation("Set physical path - " + mqVDInfo.VDPath);
            app.PhysicalLocation = mqVDInfo.VDPath;

            Trace.TraceInformation("Check AnonymousUser is not null or empty");
            if (!string.IsNullOrEmpty(mqVDInfo.AnonymousUser))
            {
                Trace.TraceInformation("Set AnonymousUser - " + mqVDInfo.AnonymousUser.Trim());
                app.AnonymousUsername = mqVDInfo.AnonymousUser.Trim();
            }
            else
            {
                Trace.TraceInformation("AnonymousUser is null or empty, not set");
            }

            Trace.TraceInformation("Check AnonymousPwd is not null or empty");
            if (!string.IsNullOrEmpty(mqVDInfo.AnonymousPwd))
            {
                Trace.TraceInformation("Set AnonymousPwd");                
                app.AnonymousPassword = mqVDInfo.AnonymousPwd.Trim();
                CMqStringManipulation objPassEncrypt = new CMqStringManipulation();
                string plainPassword = app.AnonymousPassword;
                // The password is held encrypted in memory and in any written config file.
                // CreateApplication decrypts it before use.
                app.AnonymousPassword = objPassEncrypt.MqEncrypt(ref plainPassword);                
                Trace.TraceInformation("Set AnonymousPasswordEncrypted to true");
                app.AnonymousPasswordEncrypted = true;
            }
            else
            {
                Trace.TraceInformation("AnonymousPwd is null or empty, not set");
            }

            Trace.TraceInformation("Check AppPoolID is not null or empty");
            if (!string.IsNullOrEmpty(mqVDInfo.AppPoolID))
            {
                Trace.TraceInformation("Set AppPoolID - " + mqVDInfo.AppPoolID.Trim());
                app.AppPoolName = mqVDInfo.AppPoolID.Trim();
            }
            else
            {
                Trace.TraceInformation("AppPoolID is null or empty, not set");
            }

            try
            {
                Trace.TraceInformation("Check if default doc is set");
                if (!string.IsNullOrEmpty(mqVDInfo.DefaultDocument))
                {
                    Trace.TraceInformation("Set default document - " + mqVDInfo.DefaultDocument.Trim());
                    app.DefaultDoc = mqVDInfo.DefaultDocument.Trim();             
                }
                else
                {
                    Trace.TraceInformation("Default doc is null or empty, not set");
                }
            }
            catch
            {
                Trace.TraceInformation("Default doc is null reference exception catch");
            }

            try
            {
                Trace.TraceInformation("Read VD Info instance (Aux) details");
                if (mqVDInfo.AuxVDsOn == true)
                {
                    Trace.TraceInformation("AuxVDsOn = True, Read VD Info AuxiliaryVDs count");
                    int iMultiTimes = mqVDInfo.AuxiliaryVDs;
                    // Auxiliary entries become numbered instances; see the suffix scheme in
                    // ProcessMqIISConfig.
                    app.Instances = iMultiTimes;              
                }
                else
                {
                    Trace.TraceInformation("AuxVDsOn = False");
                }
            }
            catch (Exception e)
            {
                Trace.TraceInformation("VD Info instance (Aux) details failure - " + e.Message);
            }

            // Tells ProcessMqIISConfig to give each numbered application its own numbered pool.
            app.CreateAppPoolInstances = mqVDInfo.AuxAppPoolsOn;

            Trace.TraceInformation("Add Application / VD to mqIISConfig");
            this._mqIISConfig.MqApplications.Add(app);

            try
            {
                // A pool is made only for a pool id that names one, as the application uses it.
                if (CreateAppPool && !string.IsNullOrWhiteSpace(mqVDInfo.AppPoolID))
                {
                    Trace.TraceInformation("Create application from VD Info enabled");
                    MqApplicationPool mqApplicationPool = new MqApplicationPool();
                    // Trimmed, as for the application above, so the pool gets the name it uses.
                    mqApplicationPool.Name = mqVDInfo.AppPoolID.Trim();
                    
                    Trace.TraceInformation("Read AppPool instance (Aux) details");
                    if (mqVDInfo.AuxAppPoolsOn == true)
                    {
                        Trace.TraceInformation("AuxAppPoolsOn = True, Read VD Info AuxiliaryVDs count");
                        // Matching the application's instance count yields pools "Pool00",
                        // "Pool01" and so on, which line up with the application copies.
                        mqApplicationPool.Instances = mqVDInfo.AuxiliaryVDs;
                    }
                    else
                    {
                        Trace.TraceInformation("AuxAppPoolsOn = False");
                    }

                    this._mqIISConfig.MqApplicationPools.Add(mqApplicationPool);                    
                }
                else
                {
                    Trace.TraceInformation("Create application from VD Info not enabled, or no AppPoolID");
                }
            }
            catch
            {
                Trace.TraceInformation("Create application from VD Info failure");
            }            

            Trace.TraceInformation("End ReadVDInfo");
        }
        #endregion
        /// <summary>
        /// Commit to apply all changes
        /// </summary>
        /// <returns>Committed sucessfully, true or false</returns>
        public bool Commit()
        {        
            // With no collected configuration, Commit() only saves changes already staged through
            // direct calls.
            if (this._mqIISConfig != null)
            {
                Trace.TraceInformation("Process mqIISConfig object");                
                ProcessMqIISConfig();
            }
            else
            {
                Trace.TraceInformation("No data to process in mqIISConfig object");
            }

            try
            {                
                Trace.TraceInformation("Start commit process");
                // Everything staged is saved first. Default documents are added afterwards, once
                // the applications exist in committed configuration.
                srvMgr.CommitChanges();

                if (!_IgnoreDefaultDocsOnCommit && this._mqIISConfig != null)
                {
                    foreach (MqApplication app in this._mqIISConfig.MqApplications)
                    {
                        // Each application is handled and committed on its own, so a failure for
                        // one does not block the rest.
                        try
                        {
                            Trace.TraceInformation("Post processing, Set Default Doc for " + app.Name);
                            if (!string.IsNullOrEmpty(app.DefaultDoc))
                            {
                                Site site;
                                // Same site precedence as CreateApplication: SiteID, then the
                                // first site, then SiteName.
                                if (app.SiteID != null)
                                {
                                    String SiteName = GetSiteName(int.Parse(app.SiteID.ToString()));
                                    site = srvMgr.Sites[SiteName];
                                }
                                else if (app.SiteName == string.Empty)
                                {
                                    site = srvMgr.Sites[0];
                                }
                                else
                                {
                                    site = srvMgr.Sites[app.SiteName];
                                }

                                // Only the base application gets the default document; numbered
                                // instances are not in this list.
                                AddDefaultDocumentToApplication(site.Name, app.Name, app.DefaultDoc);

                                srvMgr.CommitChanges();
                            }
                        }
                        catch (Exception e)
                        {
                            Trace.TraceInformation("Failed to process DefaultDoc for " + app.Name + " as doc already exists " + e.Message);
                        }
                    }
                }
                Trace.TraceInformation("Commit process complete");
                return true;
            }
            catch (Exception e)
            {               
                Trace.TraceInformation("Error occurred during Commit");
                Trace.TraceError("Commit error - " + e.Message);
                // A failure in the main commit returns false. Default-document failures never
                // reach this catch.
                return false;                
            }
        }
    }
}
