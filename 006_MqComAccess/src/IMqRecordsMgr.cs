namespace MqComAccess {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The COM face of MqRecordsMgr: the records web service's URL and its eight calls.
    /// </summary>
    [Guid("28427965-A657-41B2-A618-DE604794E25A")]
    [ComVisible(true)]
    public interface IMqRecordsMgr {
        /// <summary>
        /// Callers bind to these members in this order and with these signatures. Reordering them,
        /// inserting one or changing a ref parameter changes the interface they were built against.
        /// </summary>
        string Url { get; }
        
        /// <summary>
        /// The returned int is the new record's ID, which the other calls take as IngRecordID, as
        /// the example shows. The UTF-16 flag is the only parameter passed by value.
        /// </summary>
        int Add(ref string strRecordInformation, ref bool blnUrlDecode, bool bnlConvertFieldValuesToUTF16ForSave, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles);
        
        int AddAttachment(ref int IngRecordID, ref string strFieldName, ref string strRecordInformations, ref bool blnUrlDecode, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles);
        
        bool CancelNewRecord(ref int IngRecordID, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles);
        
        bool CreateHistoryRecord(ref int IngDtsRecordID, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles);
        
        string GetInfo(ref int IngRecordID, ref string strFieldsName, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles);
        
        int RemoveAttachment(ref int IngRecordID, ref string strFieldName, ref string strAttachementPath, ref bool blnUrlDecode, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles);
        
        /// <summary>
        /// This sets the field delimiter and the name/value operator that later record strings are
        /// split with. The example passes "&amp;" and "=".
        /// </summary>
        bool SetParseSettings(ref string strDelimiter, ref string strEqualOperator, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles);
        
        bool Update(ref string strRecordInformation, ref int IngRecordID, ref bool blnUrlDecode, bool blnConvertFieldValuesToUFT16ForSave, ref string strUserName, ref string strPassword, ref object SessionInfo, ref string strRegistryProfile, ref object Project, ref bool fServerFiles);
    }
}
