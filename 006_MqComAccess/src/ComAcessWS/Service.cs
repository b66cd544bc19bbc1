namespace MqComAccess.ComAcessWS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AddOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelNewRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateHistoryRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetParseSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Service() {
            this.Url = global::MqComAccess.Properties.Settings.Default.MqComAccess_ComAcessWS_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event AddCompletedEventHandler AddCompleted;
        
        /// <remarks/>
        public event AddAttachmentCompletedEventHandler AddAttachmentCompleted;
        
        /// <remarks/>
        public event CancelNewRecordCompletedEventHandler CancelNewRecordCompleted;
        
        /// <remarks/>
        public event CreateHistoryRecordCompletedEventHandler CreateHistoryRecordCompleted;
        
        /// <remarks/>
        public event GetInfoCompletedEventHandler GetInfoCompleted;
        
        /// <remarks/>
        public event RemoveAttachmentCompletedEventHandler RemoveAttachmentCompleted;
        
        /// <remarks/>
        public event SetParseSettingsCompletedEventHandler SetParseSettingsCompleted;
        
        /// <remarks/>
        public event UpdateCompletedEventHandler UpdateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Add", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Add([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRecordInformation, ref bool blnUrlDecode, bool bnlConvertFieldValuesToUTF16ForSave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strUserName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strPassword, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object SessionInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRegistryProfile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object Project, ref bool fServerFiles) {
            object[] results = this.Invoke("Add", new object[] {
                        strRecordInformation,
                        blnUrlDecode,
                        bnlConvertFieldValuesToUTF16ForSave,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles});
            strRecordInformation = ((string)(results[1]));
            blnUrlDecode = ((bool)(results[2]));
            strUserName = ((string)(results[3]));
            strPassword = ((string)(results[4]));
            SessionInfo = ((object)(results[5]));
            strRegistryProfile = ((string)(results[6]));
            Project = ((object)(results[7]));
            fServerFiles = ((bool)(results[8]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddAsync(string strRecordInformation, bool blnUrlDecode, bool bnlConvertFieldValuesToUTF16ForSave, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles) {
            this.AddAsync(strRecordInformation, blnUrlDecode, bnlConvertFieldValuesToUTF16ForSave, strUserName, strPassword, SessionInfo, strRegistryProfile, Project, fServerFiles, null);
        }
        
        /// <remarks/>
        public void AddAsync(string strRecordInformation, bool blnUrlDecode, bool bnlConvertFieldValuesToUTF16ForSave, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles, object userState) {
            if ((this.AddOperationCompleted == null)) {
                this.AddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddOperationCompleted);
            }
            this.InvokeAsync("Add", new object[] {
                        strRecordInformation,
                        blnUrlDecode,
                        bnlConvertFieldValuesToUTF16ForSave,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles}, this.AddOperationCompleted, userState);
        }
        
        private void OnAddOperationCompleted(object arg) {
            if ((this.AddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddCompleted(this, new AddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddAttachment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddAttachment(ref int IngRecordID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strFieldName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRecordInformation, ref bool blnUrlDecode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strUserName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strPassword, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object SessionInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRegistryProfile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object Project, ref bool fServerFiles) {
            object[] results = this.Invoke("AddAttachment", new object[] {
                        IngRecordID,
                        strFieldName,
                        strRecordInformation,
                        blnUrlDecode,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles});
            IngRecordID = ((int)(results[1]));
            strFieldName = ((string)(results[2]));
            strRecordInformation = ((string)(results[3]));
            blnUrlDecode = ((bool)(results[4]));
            strUserName = ((string)(results[5]));
            strPassword = ((string)(results[6]));
            SessionInfo = ((object)(results[7]));
            strRegistryProfile = ((string)(results[8]));
            Project = ((object)(results[9]));
            fServerFiles = ((bool)(results[10]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddAttachmentAsync(int IngRecordID, string strFieldName, string strRecordInformation, bool blnUrlDecode, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles) {
            this.AddAttachmentAsync(IngRecordID, strFieldName, strRecordInformation, blnUrlDecode, strUserName, strPassword, SessionInfo, strRegistryProfile, Project, fServerFiles, null);
        }
        
        /// <remarks/>
        public void AddAttachmentAsync(int IngRecordID, string strFieldName, string strRecordInformation, bool blnUrlDecode, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles, object userState) {
            if ((this.AddAttachmentOperationCompleted == null)) {
                this.AddAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddAttachmentOperationCompleted);
            }
            this.InvokeAsync("AddAttachment", new object[] {
                        IngRecordID,
                        strFieldName,
                        strRecordInformation,
                        blnUrlDecode,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles}, this.AddAttachmentOperationCompleted, userState);
        }
        
        private void OnAddAttachmentOperationCompleted(object arg) {
            if ((this.AddAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddAttachmentCompleted(this, new AddAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CancelNewRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CancelNewRecord(ref int IngRecordID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strUserName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strPassword, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object SessionInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRegistryProfile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object Project, ref bool fServerFiles) {
            object[] results = this.Invoke("CancelNewRecord", new object[] {
                        IngRecordID,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles});
            IngRecordID = ((int)(results[1]));
            strUserName = ((string)(results[2]));
            strPassword = ((string)(results[3]));
            SessionInfo = ((object)(results[4]));
            strRegistryProfile = ((string)(results[5]));
            Project = ((object)(results[6]));
            fServerFiles = ((bool)(results[7]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CancelNewRecordAsync(int IngRecordID, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles) {
            this.CancelNewRecordAsync(IngRecordID, strUserName, strPassword, SessionInfo, strRegistryProfile, Project, fServerFiles, null);
        }
        
        /// <remarks/>
        public void CancelNewRecordAsync(int IngRecordID, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles, object userState) {
            if ((this.CancelNewRecordOperationCompleted == null)) {
                this.CancelNewRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelNewRecordOperationCompleted);
            }
            this.InvokeAsync("CancelNewRecord", new object[] {
                        IngRecordID,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles}, this.CancelNewRecordOperationCompleted, userState);
        }
        
        private void OnCancelNewRecordOperationCompleted(object arg) {
            if ((this.CancelNewRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelNewRecordCompleted(this, new CancelNewRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateHistoryRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateHistoryRecord(ref int IngDtsRecorID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strUserName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strPassword, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object SessionInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRegistryProfile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object Project, ref bool fServerFiles) {
            object[] results = this.Invoke("CreateHistoryRecord", new object[] {
                        IngDtsRecorID,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles});
            IngDtsRecorID = ((int)(results[1]));
            strUserName = ((string)(results[2]));
            strPassword = ((string)(results[3]));
            SessionInfo = ((object)(results[4]));
            strRegistryProfile = ((string)(results[5]));
            Project = ((object)(results[6]));
            fServerFiles = ((bool)(results[7]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CreateHistoryRecordAsync(int IngDtsRecorID, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles) {
            this.CreateHistoryRecordAsync(IngDtsRecorID, strUserName, strPassword, SessionInfo, strRegistryProfile, Project, fServerFiles, null);
        }
        
        /// <remarks/>
        public void CreateHistoryRecordAsync(int IngDtsRecorID, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles, object userState) {
            if ((this.CreateHistoryRecordOperationCompleted == null)) {
                this.CreateHistoryRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateHistoryRecordOperationCompleted);
            }
            this.InvokeAsync("CreateHistoryRecord", new object[] {
                        IngDtsRecorID,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles}, this.CreateHistoryRecordOperationCompleted, userState);
        }
        
        private void OnCreateHistoryRecordOperationCompleted(object arg) {
            if ((this.CreateHistoryRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateHistoryRecordCompleted(this, new CreateHistoryRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetInfo(ref int IngRecordID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strFielName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strUserName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strPassword, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object SessionInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRegistryProfile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object Project, ref bool fServerFiles) {
            object[] results = this.Invoke("GetInfo", new object[] {
                        IngRecordID,
                        strFielName,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles});
            IngRecordID = ((int)(results[1]));
            strFielName = ((string)(results[2]));
            strUserName = ((string)(results[3]));
            strPassword = ((string)(results[4]));
            SessionInfo = ((object)(results[5]));
            strRegistryProfile = ((string)(results[6]));
            Project = ((object)(results[7]));
            fServerFiles = ((bool)(results[8]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetInfoAsync(int IngRecordID, string strFielName, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles) {
            this.GetInfoAsync(IngRecordID, strFielName, strUserName, strPassword, SessionInfo, strRegistryProfile, Project, fServerFiles, null);
        }
        
        /// <remarks/>
        public void GetInfoAsync(int IngRecordID, string strFielName, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles, object userState) {
            if ((this.GetInfoOperationCompleted == null)) {
                this.GetInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInfoOperationCompleted);
            }
            this.InvokeAsync("GetInfo", new object[] {
                        IngRecordID,
                        strFielName,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles}, this.GetInfoOperationCompleted, userState);
        }
        
        private void OnGetInfoOperationCompleted(object arg) {
            if ((this.GetInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInfoCompleted(this, new GetInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RemoveAttachment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RemoveAttachment(ref int IngRecordID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strFieldName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strAttachementPath, ref bool blnUrlDecode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strUserName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strPassword, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object SessionInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRegistryProfile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object Project, ref bool fServerFiles) {
            object[] results = this.Invoke("RemoveAttachment", new object[] {
                        IngRecordID,
                        strFieldName,
                        strAttachementPath,
                        blnUrlDecode,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles});
            IngRecordID = ((int)(results[1]));
            strFieldName = ((string)(results[2]));
            strAttachementPath = ((string)(results[3]));
            blnUrlDecode = ((bool)(results[4]));
            strUserName = ((string)(results[5]));
            strPassword = ((string)(results[6]));
            SessionInfo = ((object)(results[7]));
            strRegistryProfile = ((string)(results[8]));
            Project = ((object)(results[9]));
            fServerFiles = ((bool)(results[10]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveAttachmentAsync(int IngRecordID, string strFieldName, string strAttachementPath, bool blnUrlDecode, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles) {
            this.RemoveAttachmentAsync(IngRecordID, strFieldName, strAttachementPath, blnUrlDecode, strUserName, strPassword, SessionInfo, strRegistryProfile, Project, fServerFiles, null);
        }
        
        /// <remarks/>
        public void RemoveAttachmentAsync(int IngRecordID, string strFieldName, string strAttachementPath, bool blnUrlDecode, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles, object userState) {
            if ((this.RemoveAttachmentOperationCompleted == null)) {
                this.RemoveAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAttachmentOperationCompleted);
            }
            this.InvokeAsync("RemoveAttachment", new object[] {
                        IngRecordID,
                        strFieldName,
                        strAttachementPath,
                        blnUrlDecode,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles}, this.RemoveAttachmentOperationCompleted, userState);
        }
        
        private void OnRemoveAttachmentOperationCompleted(object arg) {
            if ((this.RemoveAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAttachmentCompleted(this, new RemoveAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetParseSettings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetParseSettings([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strDelimiter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strEqualOperator, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strUserName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strPassword, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object SessionInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRegistryProfile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object Project, ref bool fServerFiles) {
            object[] results = this.Invoke("SetParseSettings", new object[] {
                        strDelimiter,
                        strEqualOperator,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles});
            strDelimiter = ((string)(results[1]));
            strEqualOperator = ((string)(results[2]));
            strUserName = ((string)(results[3]));
            strPassword = ((string)(results[4]));
            SessionInfo = ((object)(results[5]));
            strRegistryProfile = ((string)(results[6]));
            Project = ((object)(results[7]));
            fServerFiles = ((bool)(results[8]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetParseSettingsAsync(string strDelimiter, string strEqualOperator, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles) {
            this.SetParseSettingsAsync(strDelimiter, strEqualOperator, strUserName, strPassword, SessionInfo, strRegistryProfile, Project, fServerFiles, null);
        }
        
        /// <remarks/>
        public void SetParseSettingsAsync(string strDelimiter, string strEqualOperator, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles, object userState) {
            if ((this.SetParseSettingsOperationCompleted == null)) {
                this.SetParseSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetParseSettingsOperationCompleted);
            }
            this.InvokeAsync("SetParseSettings", new object[] {
                        strDelimiter,
                        strEqualOperator,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles}, this.SetParseSettingsOperationCompleted, userState);
        }
        
        private void OnSetParseSettingsOperationCompleted(object arg) {
            if ((this.SetParseSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetParseSettingsCompleted(this, new SetParseSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Update([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRecordInformation, ref int IngRecordID, ref bool blnUrlDecode, bool blnConvertFieldValuesToUFT16ForSave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strUserName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strPassword, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object SessionInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string strRegistryProfile, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref object Project, ref bool fServerFiles) {
            object[] results = this.Invoke("Update", new object[] {
                        strRecordInformation,
                        IngRecordID,
                        blnUrlDecode,
                        blnConvertFieldValuesToUFT16ForSave,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles});
            strRecordInformation = ((string)(results[1]));
            IngRecordID = ((int)(results[2]));
            blnUrlDecode = ((bool)(results[3]));
            strUserName = ((string)(results[4]));
            strPassword = ((string)(results[5]));
            SessionInfo = ((object)(results[6]));
            strRegistryProfile = ((string)(results[7]));
            Project = ((object)(results[8]));
            fServerFiles = ((bool)(results[9]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateAsync(string strRecordInformation, int IngRecordID, bool blnUrlDecode, bool blnConvertFieldValuesToUFT16ForSave, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles) {
            this.UpdateAsync(strRecordInformation, IngRecordID, blnUrlDecode, blnConvertFieldValuesToUFT16ForSave, strUserName, strPassword, SessionInfo, strRegistryProfile, Project, fServerFiles, null);
        }
        
        /// <remarks/>
        public void UpdateAsync(string strRecordInformation, int IngRecordID, bool blnUrlDecode, bool blnConvertFieldValuesToUFT16ForSave, string strUserName, string strPassword, object SessionInfo, string strRegistryProfile, object Project, bool fServerFiles, object userState) {
            if ((this.UpdateOperationCompleted == null)) {
                this.UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateOperationCompleted);
            }
            this.InvokeAsync("Update", new object[] {
                        strRecordInformation,
                        IngRecordID,
                        blnUrlDecode,
                        blnConvertFieldValuesToUFT16ForSave,
                        strUserName,
                        strPassword,
                        SessionInfo,
                        strRegistryProfile,
                        Project,
                        fServerFiles}, this.UpdateOperationCompleted, userState);
        }
        
        private void OnUpdateOperationCompleted(object arg) {
            if ((this.UpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCompleted(this, new UpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void AddCompletedEventHandler(object sender, AddCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string strRecordInformation {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool blnUrlDecode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string strUserName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public string strPassword {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public object SessionInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public string strRegistryProfile {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public object Project {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[7]));
            }
        }
        
        /// <remarks/>
        public bool fServerFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[8]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void AddAttachmentCompletedEventHandler(object sender, AddAttachmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int IngRecordID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string strFieldName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string strRecordInformation {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public bool blnUrlDecode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public string strUserName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public string strPassword {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public object SessionInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[7]));
            }
        }
        
        /// <remarks/>
        public string strRegistryProfile {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
        
        /// <remarks/>
        public object Project {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[9]));
            }
        }
        
        /// <remarks/>
        public bool fServerFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[10]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void CancelNewRecordCompletedEventHandler(object sender, CancelNewRecordCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CancelNewRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelNewRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int IngRecordID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string strUserName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string strPassword {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public object SessionInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public string strRegistryProfile {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public object Project {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public bool fServerFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[7]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void CreateHistoryRecordCompletedEventHandler(object sender, CreateHistoryRecordCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateHistoryRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateHistoryRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int IngDtsRecorID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string strUserName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string strPassword {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public object SessionInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public string strRegistryProfile {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public object Project {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public bool fServerFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[7]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void GetInfoCompletedEventHandler(object sender, GetInfoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int IngRecordID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string strFielName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string strUserName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public string strPassword {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public object SessionInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public string strRegistryProfile {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public object Project {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[7]));
            }
        }
        
        /// <remarks/>
        public bool fServerFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[8]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void RemoveAttachmentCompletedEventHandler(object sender, RemoveAttachmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RemoveAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RemoveAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int IngRecordID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string strFieldName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string strAttachementPath {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public bool blnUrlDecode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public string strUserName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public string strPassword {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public object SessionInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[7]));
            }
        }
        
        /// <remarks/>
        public string strRegistryProfile {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
        
        /// <remarks/>
        public object Project {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[9]));
            }
        }
        
        /// <remarks/>
        public bool fServerFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[10]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void SetParseSettingsCompletedEventHandler(object sender, SetParseSettingsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetParseSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetParseSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string strDelimiter {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string strEqualOperator {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string strUserName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public string strPassword {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public object SessionInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public string strRegistryProfile {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public object Project {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[7]));
            }
        }
        
        /// <remarks/>
        public bool fServerFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[8]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void UpdateCompletedEventHandler(object sender, UpdateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string strRecordInformation {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public int IngRecordID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public bool blnUrlDecode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public string strUserName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public string strPassword {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public object SessionInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public string strRegistryProfile {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        
        /// <remarks/>
        public object Project {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[8]));
            }
        }
        
        /// <remarks/>
        public bool fServerFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[9]));
            }
        }
    }
}
