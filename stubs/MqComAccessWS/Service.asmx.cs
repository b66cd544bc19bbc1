// Stand-in for the records web service Service.asmx that MqComAccess's proxy (ComAcessWS.Service)
// calls, a server that can't be had here: the same eight SOAP operations (namespace
// http://tempuri.org/, every ref parameter comes back), working on the records of a Census project
// through the Census stand-in (stubs/MqCenX20, data folder from appSettings MqCenDataFolder):
// [tblDts] of the project's store holds the records; this service adds [tblParseSettings] (per user),
// [tblAttachments] (the files, as BLOBs) and [tblHistory] (record copies) to that store.
// Signing in is a plain check of the user and password against [tblUsers] of the Census data; the
// session info, registry profile, UTF-16 conversion flag and fServerFiles are taken and not used.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using MqCenX20;
using MqDBTools404;

namespace MqComAccessWS
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Service : WebService
    {
        #region "   Declarations    "
        private const string DEFAULT_DELIMITER = "&";
        private const string DEFAULT_EQUAL_OPERATOR = "=";
        private const string SERVICE_SCHEMA =
            "CREATE TABLE IF NOT EXISTS [tblParseSettings] ([tUserName] TEXT PRIMARY KEY, [tDelimiter] TEXT, [tEqualOperator] TEXT);" +
            "CREATE TABLE IF NOT EXISTS [tblAttachments] ([nID] INTEGER PRIMARY KEY, [nRecordID] INTEGER NOT NULL, [tFieldName] TEXT NOT NULL, [tFileName] TEXT NOT NULL, [bContent] BLOB);" +
            "CREATE TABLE IF NOT EXISTS [tblHistory] ([nID] INTEGER PRIMARY KEY, [nRecordID] INTEGER NOT NULL, [tUserName] TEXT, [dtCreated] TEXT, [tRecord] TEXT);";
        #endregion

        #region "   Web methods    "
        /// <summary>Creates a record from "field=value" pairs and returns its id.</summary>
        [WebMethod]
        public int Add([XmlElement(IsNullable = true)] ref string strRecordInformation, ref bool blnUrlDecode, bool bnlConvertFieldValuesToUTF16ForSave, [XmlElement(IsNullable = true)] ref string strUserName, [XmlElement(IsNullable = true)] ref string strPassword, [XmlElement(IsNullable = true)] ref object SessionInfo, [XmlElement(IsNullable = true)] ref string strRegistryProfile, [XmlElement(IsNullable = true)] ref object Project, ref bool fServerFiles)
        {
            using (CRecords objRecords = new CRecords(strUserName, strPassword, Project))
            {
                List<KeyValuePair<string, string>> colFields = objRecords.Parse(strRecordInformation, blnUrlDecode);
                objRecords.Store.Execute(colFields.Count == 0 ? "INSERT INTO [tblDts] DEFAULT VALUES" :
                    "INSERT INTO [tblDts] (" + String.Join(", ", colFields.Select(kv => Quote(kv.Key))) + ") VALUES (" + String.Join(", ", colFields.Select((kv, i) => "@p" + i)) + ")",
                    colFields.Select(kv => (object)kv.Value).ToArray());
                return Convert.ToInt32(objRecords.Store.Query("SELECT last_insert_rowid()").Rows[0][0]);
            }
        }

        /// <summary>Changes fields of a record; false when there is no such record.</summary>
        [WebMethod]
        public bool Update([XmlElement(IsNullable = true)] ref string strRecordInformation, ref int IngRecordID, ref bool blnUrlDecode, bool blnConvertFieldValuesToUFT16ForSave, [XmlElement(IsNullable = true)] ref string strUserName, [XmlElement(IsNullable = true)] ref string strPassword, [XmlElement(IsNullable = true)] ref object SessionInfo, [XmlElement(IsNullable = true)] ref string strRegistryProfile, [XmlElement(IsNullable = true)] ref object Project, ref bool fServerFiles)
        {
            using (CRecords objRecords = new CRecords(strUserName, strPassword, Project))
            {
                List<KeyValuePair<string, string>> colFields = objRecords.Parse(strRecordInformation, blnUrlDecode);
                List<object> colValues = colFields.Select(kv => (object)kv.Value).ToList();
                colValues.Add(IngRecordID);
                return objRecords.Store.Execute("UPDATE [tblDts] SET " + String.Join(", ", colFields.Select((kv, i) => Quote(kv.Key) + "=@p" + i)) + " WHERE [nID]=@p" + colFields.Count, colValues.ToArray()) > 0;
            }
        }

        /// <summary>The named fields of a record as "field=value" pairs; null when there is no such record.</summary>
        [WebMethod]
        [return: XmlElement(IsNullable = true)]
        public string GetInfo(ref int IngRecordID, [XmlElement(IsNullable = true)] ref string strFielName, [XmlElement(IsNullable = true)] ref string strUserName, [XmlElement(IsNullable = true)] ref string strPassword, [XmlElement(IsNullable = true)] ref object SessionInfo, [XmlElement(IsNullable = true)] ref string strRegistryProfile, [XmlElement(IsNullable = true)] ref object Project, ref bool fServerFiles)
        {
            using (CRecords objRecords = new CRecords(strUserName, strPassword, Project))
            {
                string[] arrNames = strFielName.Split(new[] { objRecords.Delimiter }, StringSplitOptions.RemoveEmptyEntries);
                DataTable dtRecord = objRecords.Store.Query("SELECT " + String.Join(", ", arrNames.Select(Quote)) + " FROM [tblDts] WHERE [nID]=@p0", IngRecordID);
                return dtRecord.Rows.Count == 0 ? null : objRecords.Format(dtRecord);
            }
        }

        /// <summary>
        /// Attaches the file at strRecordInformation (a path on this machine) to a field of a record,
        /// which then lists the record's files of that field; returns the attachment's id, 0 when
        /// there is no such record.
        /// </summary>
        [WebMethod]
        public int AddAttachment(ref int IngRecordID, [XmlElement(IsNullable = true)] ref string strFieldName, [XmlElement(IsNullable = true)] ref string strRecordInformation, ref bool blnUrlDecode, [XmlElement(IsNullable = true)] ref string strUserName, [XmlElement(IsNullable = true)] ref string strPassword, [XmlElement(IsNullable = true)] ref object SessionInfo, [XmlElement(IsNullable = true)] ref string strRegistryProfile, [XmlElement(IsNullable = true)] ref object Project, ref bool fServerFiles)
        {
            using (CRecords objRecords = new CRecords(strUserName, strPassword, Project))
            {
                if (objRecords.ListAttachments(IngRecordID, strFieldName) == 0)
                {
                    return 0;
                }
                string strPath = blnUrlDecode ? HttpUtility.UrlDecode(strRecordInformation) : strRecordInformation;
                objRecords.Store.Execute("INSERT INTO [tblAttachments] ([nRecordID], [tFieldName], [tFileName], [bContent]) VALUES (@p0, @p1, @p2, @p3)", IngRecordID, strFieldName, Path.GetFileName(strPath), File.ReadAllBytes(strPath));
                int lAttachmentID = Convert.ToInt32(objRecords.Store.Query("SELECT last_insert_rowid()").Rows[0][0]);
                objRecords.ListAttachments(IngRecordID, strFieldName);
                return lAttachmentID;
            }
        }

        /// <summary>Removes the file (by its path or name) from a field of a record; returns how many were removed.</summary>
        [WebMethod]
        public int RemoveAttachment(ref int IngRecordID, [XmlElement(IsNullable = true)] ref string strFieldName, [XmlElement(IsNullable = true)] ref string strAttachementPath, ref bool blnUrlDecode, [XmlElement(IsNullable = true)] ref string strUserName, [XmlElement(IsNullable = true)] ref string strPassword, [XmlElement(IsNullable = true)] ref object SessionInfo, [XmlElement(IsNullable = true)] ref string strRegistryProfile, [XmlElement(IsNullable = true)] ref object Project, ref bool fServerFiles)
        {
            using (CRecords objRecords = new CRecords(strUserName, strPassword, Project))
            {
                string strPath = blnUrlDecode ? HttpUtility.UrlDecode(strAttachementPath) : strAttachementPath;
                int lRemoved = objRecords.Store.Execute("DELETE FROM [tblAttachments] WHERE [nRecordID]=@p0 AND [tFieldName]=@p1 AND [tFileName]=@p2", IngRecordID, strFieldName, Path.GetFileName(strPath));
                objRecords.ListAttachments(IngRecordID, strFieldName);
                return lRemoved;
            }
        }

        /// <summary>Removes a record just added, with its attachments; false when there is no such record.</summary>
        [WebMethod]
        public bool CancelNewRecord(ref int IngRecordID, [XmlElement(IsNullable = true)] ref string strUserName, [XmlElement(IsNullable = true)] ref string strPassword, [XmlElement(IsNullable = true)] ref object SessionInfo, [XmlElement(IsNullable = true)] ref string strRegistryProfile, [XmlElement(IsNullable = true)] ref object Project, ref bool fServerFiles)
        {
            using (CRecords objRecords = new CRecords(strUserName, strPassword, Project))
            {
                objRecords.Store.Execute("DELETE FROM [tblAttachments] WHERE [nRecordID]=@p0", IngRecordID);
                return objRecords.Store.Execute("DELETE FROM [tblDts] WHERE [nID]=@p0", IngRecordID) > 0;
            }
        }

        /// <summary>Keeps a copy of the record (all its fields as "field=value" pairs) in [tblHistory].</summary>
        [WebMethod]
        public bool CreateHistoryRecord(ref int IngDtsRecorID, [XmlElement(IsNullable = true)] ref string strUserName, [XmlElement(IsNullable = true)] ref string strPassword, [XmlElement(IsNullable = true)] ref object SessionInfo, [XmlElement(IsNullable = true)] ref string strRegistryProfile, [XmlElement(IsNullable = true)] ref object Project, ref bool fServerFiles)
        {
            using (CRecords objRecords = new CRecords(strUserName, strPassword, Project))
            {
                DataTable dtRecord = objRecords.Store.Query("SELECT * FROM [tblDts] WHERE [nID]=@p0", IngDtsRecorID);
                if (dtRecord.Rows.Count == 0)
                {
                    return false;
                }
                objRecords.Store.Execute("INSERT INTO [tblHistory] ([nRecordID], [tUserName], [dtCreated], [tRecord]) VALUES (@p0, @p1, @p2, @p3)", IngDtsRecorID, strUserName, DateTime.Now.ToString("s"), objRecords.Format(dtRecord));
                return true;
            }
        }

        /// <summary>Sets the field delimiter and equals operator of the user's record information.</summary>
        [WebMethod]
        public bool SetParseSettings([XmlElement(IsNullable = true)] ref string strDelimiter, [XmlElement(IsNullable = true)] ref string strEqualOperator, [XmlElement(IsNullable = true)] ref string strUserName, [XmlElement(IsNullable = true)] ref string strPassword, [XmlElement(IsNullable = true)] ref object SessionInfo, [XmlElement(IsNullable = true)] ref string strRegistryProfile, [XmlElement(IsNullable = true)] ref object Project, ref bool fServerFiles)
        {
            using (CRecords objRecords = new CRecords(strUserName, strPassword, Project))
            {
                objRecords.Store.Execute("INSERT OR REPLACE INTO [tblParseSettings] ([tUserName], [tDelimiter], [tEqualOperator]) VALUES (@p0, @p1, @p2)", strUserName, strDelimiter, strEqualOperator);
                return true;
            }
        }
        #endregion

        #region "   Helpers    "
        private static string Quote(string strFieldName)
        {
            return "[" + strFieldName.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// One call's work: the signed-in user on the named project's store, with the user's parse
        /// settings; disposing closes the stores.
        /// </summary>
        private class CRecords : IDisposable
        {
            private readonly CMqCenApp m_objCenApp = new CMqCenApp();
            private readonly CMqProject m_objProject;

            public CRecords(string strUserName, string strPassword, object vProject)
            {
                try
                {
                    if (Convert.ToInt32(m_objCenApp.SystemDataStore.Query("SELECT COUNT(*) FROM [tblUsers] WHERE [tName]=@p0 AND [tPassword]=@p1", strUserName, strPassword).Rows[0][0]) == 0)
                    {
                        throw new SoapException("Invalid user name or password.", SoapException.ClientFaultCode);
                    }
                    m_objProject = m_objCenApp.GetProject(vProject);
                    if (m_objProject == null)
                    {
                        throw new SoapException("No such project: " + vProject, SoapException.ClientFaultCode);
                    }
                    Store.Execute(SERVICE_SCHEMA);
                    DataTable dtSettings = Store.Query("SELECT [tDelimiter], [tEqualOperator] FROM [tblParseSettings] WHERE [tUserName]=@p0", strUserName);
                    Delimiter = dtSettings.Rows.Count == 0 ? DEFAULT_DELIMITER : dtSettings.Rows[0][0].ToString();
                    EqualOperator = dtSettings.Rows.Count == 0 ? DEFAULT_EQUAL_OPERATOR : dtSettings.Rows[0][1].ToString();
                }
                catch
                {
                    Dispose();
                    throw;
                }
            }

            public CMqDataStore Store
            {
                get { return m_objProject.CurrentDataStore; }
            }

            public string Delimiter { get; private set; }

            public string EqualOperator { get; private set; }

            /// <summary>The "field=value" pairs of record information, URL-decoded when asked.</summary>
            public List<KeyValuePair<string, string>> Parse(string strRecordInformation, bool blnUrlDecode)
            {
                List<KeyValuePair<string, string>> colFields = new List<KeyValuePair<string, string>>();
                foreach (string strPair in (strRecordInformation ?? "").Split(new[] { Delimiter }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] arrPair = strPair.Split(new[] { EqualOperator }, 2, StringSplitOptions.None);
                    string strValue = arrPair.Length > 1 ? arrPair[1] : null;
                    colFields.Add(new KeyValuePair<string, string>(arrPair[0], blnUrlDecode && strValue != null ? HttpUtility.UrlDecode(strValue) : strValue));
                }
                return colFields;
            }

            /// <summary>The first row's fields as "field=value" pairs.</summary>
            public string Format(DataTable dtRecord)
            {
                return String.Join(Delimiter, dtRecord.Columns.Cast<DataColumn>().Select(col => col.ColumnName + EqualOperator + Convert.ToString(dtRecord.Rows[0][col])));
            }

            /// <summary>
            /// Writes the names of the files attached to a field of a record into that field; returns
            /// 0 when there is no such record.
            /// </summary>
            public int ListAttachments(int lRecordID, string strFieldName)
            {
                return Store.Execute("UPDATE [tblDts] SET " + Quote(strFieldName) + "=(SELECT group_concat([tFileName], @p2) FROM [tblAttachments] WHERE [nRecordID]=@p0 AND [tFieldName]=@p1) WHERE [nID]=@p0", lRecordID, strFieldName, Delimiter);
            }

            public void Dispose()
            {
                if (m_objProject != null)
                {
                    m_objProject.Close();
                }
                m_objCenApp.SystemDataStore.Close();
            }
        }
        #endregion
    }
}
