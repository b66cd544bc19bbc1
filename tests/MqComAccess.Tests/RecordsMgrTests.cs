using System;
using System.IO;
using System.Threading;
using System.Web.Services.Protocols;
using MqComAccess.ComAcessWS;
using Xunit;

namespace MqComAccess.Tests
{
    /// <summary>
    /// MqRecordsMgr as a COM caller uses it (its URL from MqComAccess.dll.config) against the
    /// running records service stand-in; the records are read back from the project's store.
    /// </summary>
    public class RecordsMgrTests : IClassFixture<RecordsServiceFixture>
    {
        private readonly RecordsServiceFixture m_objService;
        private readonly MqRecordsMgr m_objRecords = new MqRecordsMgr();
        /// <summary>
        /// These are passed by ref and changed by some tests. xUnit makes a new instance per test,
        /// so changes such as a wrong password or another user never reach other tests.
        /// </summary>
        private string m_strUser = "agent", m_strPassword = RecordsServiceFixture.PASSWORD, m_strProfile = "";
        private object m_vSession = null, m_vProject = "Records";
        private bool m_bServerFiles = true;

        public RecordsMgrTests(RecordsServiceFixture objService)
        {
            m_objService = objService;
        }

        [Fact]
        public void AddGetInfoUpdate_ChangeTheRecordAndHandTheRefArgumentsBack()
        {
            int lID = Add("Summary=Printer%20jam&Status=Open&Priority=2");
            // %20 comes back decoded, and the fields appear in the order asked.
            Assert.Equal("Summary=Printer jam&Status=Open&Priority=2", GetInfo(lID, "Summary&Status&Priority"));

            string strInfo = "Status=Closed";
            int lRecordID = lID;
            bool bUrlDecode = true;
            Assert.True(m_objRecords.Update(ref strInfo, ref lRecordID, ref bUrlDecode, false, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles));
            Assert.Equal("Summary=Printer jam&Status=Closed", GetInfo(lID, "Summary&Status"));
            // Every ref argument must come back as it went in.
            Assert.Equal(("Status=Closed", lID, true, "agent", null, "", "Records", true), (strInfo, lRecordID, bUrlDecode, m_strUser, m_vSession, m_strProfile, m_vProject, m_bServerFiles));
        }

        [Fact]
        public void SetParseSettings_ChangesHowTheNextAddIsParsedAndGetInfoWritten()
        {
            // The parse settings are set under a user of their own, so tests running as agent keep
            // "&" and "=".
            m_strUser = "parser";
            string strDelimiter = "|", strEqual = ":";
            Assert.True(m_objRecords.SetParseSettings(ref strDelimiter, ref strEqual, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles));

            // With "|" and ":" in force, "&" and "=" are plain value characters and are stored as
            // "a=b&c".
            int lID = Add("Summary:a=b&c|Status:Open");
            Assert.Equal("Summary:a=b&c|Status:Open", GetInfo(lID, "Summary|Status"));
            Assert.Equal("a=b&c", m_objService.Query("SELECT [Summary] FROM [tblDts] WHERE [nID]=@p0", lID).Rows[0][0]);
        }

        [Fact]
        public void Add_UrlDecodesTheValuesOnlyWhenAsked()
        {
            // %2B decodes to "+", and that "+" is not turned into a space.
            Assert.Equal("Summary=a b+c", GetInfo(Add("Summary=a%20b%2Bc", true), "Summary"));
            Assert.Equal("Summary=a%20b%2Bc", GetInfo(Add("Summary=a%20b%2Bc", false), "Summary"));
        }

        [Fact]
        public void AddAttachmentRemoveAttachment_KeepAndDropAFileOnTheRecordsField()
        {
            int lID = Add("Summary=With a file");
            string strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(strFile, "Paper jam");

            int lAttachmentID = AddAttachment(lID, strFile);
            Assert.Equal("Attachments=" + Path.GetFileName(strFile), GetInfo(lID, "Attachments"));
            Assert.Equal("Paper jam", System.Text.Encoding.UTF8.GetString((byte[])m_objService.Query("SELECT [bContent] FROM [tblAttachments] WHERE [nID]=@p0", lAttachmentID).Rows[0][0]));

            string strField = "Attachments";
            bool bUrlDecode = false;
            // Returns 1 when one attachment was removed.
            Assert.Equal(1, m_objRecords.RemoveAttachment(ref lID, ref strField, ref strFile, ref bUrlDecode, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles));
            Assert.Equal("Attachments=", GetInfo(lID, "Attachments"));
            File.Delete(strFile);
        }

        [Fact]
        public void CreateHistoryRecord_KeepsACopyOfTheRecordAsItWas()
        {
            int lID = Add("Summary=Before&Status=Open");
            Assert.True(m_objRecords.CreateHistoryRecord(ref lID, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles));
            Assert.True(Update(lID, "Status=Closed"));

            // The snapshot lists every field in column order, empty ones included, as the record
            // stood before the update.
            Assert.Equal("nID=" + lID + "&Summary=Before&Description=&Status=Open&Priority=&Attachments=", m_objService.Query("SELECT [tRecord] FROM [tblHistory] WHERE [nRecordID]=@p0", lID).Rows[0][0]);
        }

        [Fact]
        public void CancelNewRecord_RemovesTheRecordJustAdded()
        {
            int lID = Add("Summary=Duplicate call");
            Assert.True(Cancel(lID));
            // COUNT(*) comes back boxed as a long; an int 0 would not compare equal.
            Assert.Equal(0L, m_objService.Query("SELECT COUNT(*) FROM [tblDts] WHERE [nID]=@p0", lID).Rows[0][0]);
        }

        [Fact]
        public void UnknownRecordID_IsFoundByNoCall()
        {
            // No record is expected to have this id.
            int lID = 999999;
            Assert.Null(GetInfo(lID, "Summary"));
            Assert.False(Update(lID, "Status=Closed"));
            // The test assembly is a file that surely exists, so a 0 can only come from the record
            // id.
            Assert.Equal(0, AddAttachment(lID, typeof(RecordsMgrTests).Assembly.Location));
            Assert.False(m_objRecords.CreateHistoryRecord(ref lID, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles));
            Assert.False(Cancel(lID));
        }

        [Fact]
        public void WrongPassword_IsRefusedAndAddsNothing()
        {
            m_strPassword = "wrong";
            Assert.Equal("Invalid user name or password.", Assert.Throws<SoapException>(() => Add("Summary=Intruder")).Message);
            Assert.Equal(0L, m_objService.Query("SELECT COUNT(*) FROM [tblDts] WHERE [Summary]='Intruder'").Rows[0][0]);
        }

        [Fact]
        public void GetInfoAsync_RaisesGetInfoCompletedWithTheResult()
        {
            int lID = Add("Summary=Asynchronous");
            // The asynchronous API is on the generated Service proxy, so one is pointed at the
            // same URL.
            Service objProxy = new Service { Url = m_objRecords.Url };
            GetInfoCompletedEventArgs objArgs = null;
            ManualResetEvent objDone = new ManualResetEvent(false);
            objProxy.GetInfoCompleted += (sender, e) => { objArgs = e; objDone.Set(); };

            objProxy.GetInfoAsync(lID, "Summary", m_strUser, m_strPassword, null, "", "Records", true, "state");
            // Waits at most 30 seconds instead of hanging if the event never fires.
            Assert.True(objDone.WaitOne(30000));
            Assert.Equal(("Summary=Asynchronous", lID, "Summary", "state"), (objArgs.Result, objArgs.IngRecordID, objArgs.strFielName, objArgs.UserState));
        }

        #region "   Helpers    "
        private int Add(string strInfo, bool bUrlDecode = true)
        {
            return m_objRecords.Add(ref strInfo, ref bUrlDecode, false, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles);
        }

        private bool Update(int lID, string strInfo)
        {
            // This helper never URL-decodes.
            bool bUrlDecode = false;
            return m_objRecords.Update(ref strInfo, ref lID, ref bUrlDecode, false, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles);
        }

        private string GetInfo(int lID, string strFields)
        {
            return m_objRecords.GetInfo(ref lID, ref strFields, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles);
        }

        private int AddAttachment(int lID, string strFile)
        {
            string strField = "Attachments";
            bool bUrlDecode = false;
            return m_objRecords.AddAttachment(ref lID, ref strField, ref strFile, ref bUrlDecode, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles);
        }

        private bool Cancel(int lID)
        {
            return m_objRecords.CancelNewRecord(ref lID, ref m_strUser, ref m_strPassword, ref m_vSession, ref m_strProfile, ref m_vProject, ref m_bServerFiles);
        }
        #endregion
    }
}
