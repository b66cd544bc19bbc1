using System;
using System.Runtime.InteropServices;
using Microsoft.Web.Administration;

namespace MqIISUtil
{
    /// <summary>
    /// COM interface of IISManager (ProgId MqIISUtil.IISManager): its public members.
    /// </summary>
    [ComVisible(true)]
    [Guid("D076F83B-2D9C-411E-BDB9-1EE245746082")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _IISManager
    {
        #region INITIALISE
        /// <summary>
        /// COM has no overloads. The type library exporter gives every overload after the first a
        /// decorated name, such as Init_2, so reordering overloads changes which name COM callers
        /// reach. As a dual interface, member order is also its vtable order.
        /// </summary>
        void Init();
        void Init(String ServerName);
        bool IgnoreDefaultDocsOnCommit { get; set; }
        #endregion
        #region LOG TO EVENT LOG OR FILE
        bool ExecuteConfigIISBat(string BatchFile);
        void EnableLoggingToEventLog();
        void EnableLoggingToFile(string LogFilePathFileName);
        void DisableLogging();
        #endregion
        #region APPLICATION POOLS
        void AssignSiteAppPool(string SiteName, string ApplicationPoolName);
        void CreateApplicationPool(MqApplicationPool mqAppPool);
        bool ApplicationPoolExists(string ApplicationPoolName);
        void CreateApplicationPool(string ApplicationPoolName, string RuntimeVerion, bool IsClassic);
        #endregion
        #region APPLICATIONS
        Application GetApplication(string SiteName, string ApplicationName);
        bool ApplicationExists(string SiteName, string ApplicationName);
        void CreateApplication(string SiteName, string ApplicationName, string PhysicalPath);
        void DeleteApplication(string SiteName, string ApplicationName);
        void DeleteApplication(MqApplication mqApplication);
        Application CreateApplication(MqApplication mqApplication);
        void CreateVirtualDirectory(MqVirtualDirectory mqVirtualDirectory);
        void CreateVirtualDirectory(String SiteName, String VirtualDirectoryName, String VirtualDirectoryPhysicalLocation);
        bool VirtualDirectoryExists(string SiteName, string VirtualDirectoryName);
        #endregion
        #region SITES
        void CreateSite(string SiteName, string PhysicalLocation, int Port);
        /// <summary>
        /// object[] reaches COM callers as an array of variants. The example casts each item to
        /// string.
        /// </summary>
        object[] GetSites();
        object[] GetSitesByID();
        /// <summary>
        /// Some members take a SiteName and others a SiteID. GetSiteID and GetSiteName convert
        /// between the two.
        /// </summary>
        string GetSiteName(int SiteID);
        int GetSiteID(string SiteName);
        #endregion
        #region DEFAULT DOCUMENTS
        bool AddDefaultDocumentToApplication(string SiteName, String ApplicationName, String DocumentName);
        #endregion
        #region APPLICATION OR VIRTUAL DIRECTORY
        bool ApplicationOrVirtualDirectoryExists(string SiteName, string Name);
        #endregion
        #region ANONYMOUS AUTHENTICATION
        void DisableAnonymousUser(string Location);
        void EnableWindowsAuthentication(string Location);
        void DisableWindowsAuthentication(string Location);
        void SetAnonymousUser(string Location, string Username, string Password, bool PasswordEncrytped);
        void EnableAnonymousUser(string Location);
        /// <summary>
        /// These take SiteID plus ApplicationName, while SetAnonymousUser and the Enable/Disable
        /// members take a Location string.
        /// </summary>
        string GetAnonymousUsername(int SiteID, string ApplicationName);
        string GetAnonymousPassword(int SiteID, string ApplicationName);
        #endregion
        #region CONFIG INFO
        string GetPhysicalPath(int SiteID, string ApplicationName);
        object[] GetDefaultDocs(int SiteID, string ApplicationName);
        string GetDefaultDoc(int SiteID, string ApplicationName);
        /// <summary>
        /// The example passes false and prints the result next to GetPhysicalPath.
        /// </summary>
        string GetURL(int SiteID, string ApplicationName, bool ReturnDefaultDoc);
        #endregion
        #region SERVER HEALTH
        string GetDefaultWAMUserName();
        bool IsW3SVCInstalled();
        Version GetIISVersion();
        int GetIISMajorVersion();
        #endregion
        #region CONFIGURATION OVERRIDE
        void EnableOverride(string Configuartion, string SiteName);
        void EnableOverride(string Configuartion);
        #endregion
        #region CONFIG FUNCTIONS
        void ClearMqIISConfig();
        void ReadConfig(string ConfigPathFileName);
        void ReadConfig(MqIISConfig mqIISConfig);
        /// <summary>
        /// This is the one call in the example that changes the server's configuration.
        /// </summary>
        void ReadConfigAndCommit(string ConfigPathFileName);
        void WriteConfig(string ConfigPathFileName);
        /// <summary>
        /// The default of false applies to C# callers compiled against it. COM callers see the
        /// parameter as optional.
        /// </summary>
        void ReadVDInfo(object mqVDInfoClassObj, bool CreateAppPool = false);
        bool Commit();
        #endregion
    }
}
