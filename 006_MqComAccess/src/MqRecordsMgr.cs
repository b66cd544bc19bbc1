/*
 * Exposes a record-management service to COM clients by forwarding each call to one SOAP proxy
 * object held for the life of the manager. Construction sets that proxy's network credentials and
 * turns on pre-authentication. The default constructor also reads the endpoint URL from
 * configuration. Each operation passes its arguments straight to the proxy method of the same name
 * and returns that method's result unchanged. Arguments declared ref carry back any values the
 * proxy writes into them.
 */
namespace MqComAccess {
    using System;
    using System.Reflection;
    using System.Configuration;
    using System.Runtime.InteropServices;
    using System.Xml.Schema;
    using System.Net;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <summary>
    /// The fixed GUID sets the CLSID COM clients use, and AutoDual generates a dual class interface
    /// so clients can bind early or late.
    /// </summary>
    [Guid("6A97A1FB-EAFF-4c83-957F-EF61962F5A68")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MqRecordsMgr : IMqRecordsMgr {
        /// <summary>
        /// Created with a default endpoint, then given its URL by the default constructor, or
        /// replaced entirely by the injecting constructor.
        /// </summary>
        private ComAcessWS.Service _mService = new ComAcessWS.Service();
        private string _mUserAccount = "Administrator";
        private string _mPassword = "<password>";
        
        /// <summary>
        /// OpenExeConfiguration with a path opens that path plus ".config", so the URL comes from
        /// the config file beside this assembly, not the host process's. If the key is absent,
        /// Settings returns null and reading Value throws.
        /// </summary>
        public MqRecordsMgr() {
            _mService.Credentials = new NetworkCredential(_mUserAccount, _mPassword);
            // With PreAuthenticate on, requests after the first successful authentication send the
            // Authorization header without waiting for a challenge.
            _mService.PreAuthenticate = true;
            
            Configuration config = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            string url = config.AppSettings.Settings["MqComAccess_ComAcessWS_Service"].Value;
            _mService.Url = url;
        }
        
        /// <summary>
        /// Reports whichever URL the proxy ends up with: the configured one, or the one an injected
        /// proxy already had.
        /// </summary>
        public string Url {
            get {
                return this._mService.Url;
            }
        }

        /// <summary>
        /// Skips the configuration read, so the injected proxy keeps its own URL, but its
        /// credentials and pre-authentication setting are overwritten.
        /// </summary>
        public MqRecordsMgr(ComAcessWS.Service Service) {
            _mService = Service;
            _mService.Credentials = new NetworkCredential(_mUserAccount, _mPassword);
            _mService.PreAuthenticate = true;
        }
        
        /// <summary>
        /// The UTF-16 flag is the only parameter passed by value; every other argument is ref, so
        /// values the proxy writes into them reach the COM caller.
        /// </summary>
        public int Add(ref string strRecordInformation, ref bool blnUrlDecode, bool bnlConvertFieldValuesToUTF16ForSave, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles) {
            return _mService.Add(ref strRecordInformation, ref blnUrlDecode, bnlConvertFieldValuesToUTF16ForSave, ref strUserName, ref strPassword, ref SessionInfo, ref strRegistryProfile, ref Project, ref fServerFiles);
        }
        
        public int AddAttachment(ref int IngRecordID, ref string strFieldName, ref string strRecordInformations, ref bool blnUrlDecode, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles) {
            return _mService.AddAttachment(ref IngRecordID, ref strFieldName, ref strRecordInformations, ref blnUrlDecode, ref strUserName, ref strPassword, ref SessionInfo, ref strRegistryProfile, ref Project, ref fServerFiles);
        }
        
        public bool CancelNewRecord(ref int IngRecordID, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles) {
            return _mService.CancelNewRecord(ref IngRecordID, ref strUserName, ref strPassword, ref SessionInfo, ref strRegistryProfile, ref Project, ref fServerFiles);
        }
        
        public bool CreateHistoryRecord(ref int IngDtsRecordID, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles) {
            return _mService.CreateHistoryRecord(ref IngDtsRecordID, ref strUserName, ref strPassword, ref SessionInfo, ref strRegistryProfile, ref Project, ref fServerFiles);
        }
        
        public string GetInfo(ref int IngRecordID, ref string strFieldsName, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles) {
            return _mService.GetInfo(ref IngRecordID, ref strFieldsName, ref strUserName, ref strPassword, ref SessionInfo, ref strRegistryProfile, ref Project, ref fServerFiles);
        }
        
        public int RemoveAttachment(ref int IngRecordID, ref string strFieldName, ref string strAttachementPath, ref bool blnUrlDecode, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles) {
            return _mService.RemoveAttachment(ref IngRecordID, ref strFieldName, ref strAttachementPath, ref blnUrlDecode, ref strUserName, ref strPassword, ref SessionInfo, ref strRegistryProfile, ref Project, ref fServerFiles);
        }
        
        public bool SetParseSettings(ref string strDelimiter, ref string strEqualOperator, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles) {
            return _mService.SetParseSettings(ref strDelimiter, ref strEqualOperator, ref strUserName, ref strPassword, ref SessionInfo, ref strRegistryProfile, ref Project, ref fServerFiles);
        }
        
        /// <summary>
        /// Same forwarding pattern as Add, with the record ID also passed by ref and the UTF-16
        /// flag by value.
        /// </summary>
        public bool Update(ref string strRecordInformation, ref int IngRecordID, ref bool blnUrlDecode, bool blnConvertFieldValuesToUFT16ForSave, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles) {
            return _mService.Update(ref strRecordInformation, ref IngRecordID, ref blnUrlDecode, blnConvertFieldValuesToUFT16ForSave, ref strUserName, ref strPassword, ref SessionInfo, ref strRegistryProfile, ref Project, ref fServerFiles);
        }
    }
}
