using System;
using System.Data;
using System.IO;
using System.Linq;
using MqCenX20;
using MqHRITActionExec;
using Xunit;

namespace MqHRITActionExec.Tests
{
    /// <summary>
    /// Each test gets fresh Census data: in the resource project (2) request 1 asks two assets for
    /// employee 7, request 2 one asset for nobody; assets 11-13. In the actions project (3) request
    /// action N belongs to request N. The application starts on the resource project.
    /// </summary>
    public class FulfillTests : IDisposable
    {
        private readonly string m_strDataFolder = Path.Combine(Path.GetTempPath(), "MqHRITActionExec.Tests." + Guid.NewGuid().ToString("N"));
        private readonly CMqCenApp m_objCenApp;

        public FulfillTests()
        {
            m_objCenApp = new CMqCenApp(m_strDataFolder);
            string strSchema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema");
            m_objCenApp.CreateProject(Constants.RESOURCE_PROJECT_ID, "Resources", Path.Combine(strSchema, "Resources.sql"));
            m_objCenApp.CreateProject(Constants.ACTIONS_PROJECT_ID, "Actions", Path.Combine(strSchema, "Actions.sql"));
            // The asset project setting names project 2, the project the resource rows below are
            // written to.
            m_objCenApp.SetSetting(CMqCenApp.SETTING_ASSET_PROJECT, "2");
            // Asset rows give only nID. Concat pads each array with nulls to five values so every
            // insert binds @p0 to @p4; {11} becomes {11, null, null, null, null}.
            foreach (object[] arrRecord in new[] { new object[] { 1, 7, 2, "Finance", "Building 2" }, new object[] { 2, null, 1, "Sales", "Building 1" }, new object[] { 11 }, new object[] { 12 }, new object[] { 13 } })
            {
                Read(2, "INSERT INTO [tblDts] ([nID], [Owner], [Num_Requested], [Department], [Location]) VALUES (@p0, @p1, @p2, @p3, @p4)", arrRecord.Concat(new object[5 - arrRecord.Length]).ToArray());
            }
            // @p0 and @p1 serve as both action ID and request ID, so action N points at request N.
            // Both start awaiting fulfilment.
            Read(3, "INSERT INTO [tblDts] ([nID], [Asset_Request_ID], [Request_Progress]) VALUES (@p0, @p0, @p2), (@p1, @p1, @p2)", 1, 2, Constants.ACTION_STATUS_AWAITING_FULFILLMENT);
            object vProject = Constants.RESOURCE_PROJECT_ID;
            bool bReadOnly = false;
            m_objCenApp.OpenProject(ref vProject, ref bReadOnly);
        }

        public void Dispose()
        {
            // Only the system store is closed here, because Read closes each project it opens.
            m_objCenApp.SystemDataStore.Close();
            Directory.Delete(m_strDataFolder, true);
        }

        [Fact]
        public void Fulfill_FillsARequestForTwoOneAssetAtATime_ThenRefusesAThird()
        {
            // After the first of two assets the progress reads "1 of 2". The status keeps the 6
            // stored at setup until the count reaches Num_Requested.
            Assert.Equal((true, ""), Fulfill(11, 1));
            // Fulfill must leave the resource project current, as it found it.
            Assert.Equal(Constants.RESOURCE_PROJECT_ID, m_objCenApp.CurrentProject.ProjectID);
            Assert.Equal(new object[] { 7L, "Finance", "Building 2" }, Asset(11));
            Assert.Equal(new object[] { "1 of 2", 6L }, Action(1));

            Assert.Equal((true, ""), Fulfill(12, 1));
            Assert.Equal(new object[] { 7L, "Finance", "Building 2" }, Asset(12));
            Assert.Equal(new object[] { "2 of 2", (long)Constants.ACTION_STATUS_FULFILLED }, Action(1));

            // A third asset is refused. Asset 13 gets nothing and no third fulfilment row appears.
            Assert.Equal((false, "The requested number of assets have already been fulfilled."), Fulfill(13, 1));
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value, DBNull.Value }, Asset(13));
            Assert.Equal("1:11 1:12", Fulfilments());
            Assert.Equal(Constants.RESOURCE_PROJECT_ID, m_objCenApp.CurrentProject.ProjectID);
        }

        [Fact]
        public void Fulfill_RequestWithoutOwner_ReturnsFalseYetRecordsTheFulfilment()
        {
            // Request 2 has no Owner, so the result is false with an empty message. Department and
            // location are still copied, the row is recorded and the action is marked fulfilled.
            Assert.Equal((false, ""), Fulfill(13, 2));

            Assert.Equal(new object[] { DBNull.Value, "Sales", "Building 1" }, Asset(13));
            Assert.Equal("2:13", Fulfilments());
            Assert.Equal(new object[] { "1 of 1", (long)Constants.ACTION_STATUS_FULFILLED }, Action(2));
        }

        [Fact]
        public void Fulfill_SameAssetTwice_KeepsOneRowAndTheCount()
        {
            Assert.Equal((true, ""), Fulfill(11, 1));
            // Fulfilling the same asset again returns true but adds no row and doesn't raise the
            // count.
            Assert.Equal((true, ""), Fulfill(11, 1));

            Assert.Equal("1:11", Fulfilments());
            Assert.Equal(new object[] { "1 of 2", 6L }, Action(1));

            Assert.Equal((true, ""), Fulfill(12, 1));
            Assert.Equal(new object[] { "2 of 2", (long)Constants.ACTION_STATUS_FULFILLED }, Action(1));
        }

        [Fact]
        public void Fulfill_NoSuchAsset_CopyFailsAndNothingIsRecorded()
        {
            // Asset 99 doesn't exist, so nothing is recorded and Fulfilled stays null.
            Assert.Equal((false, "Unable to copy the requested asset details to the asset."), Fulfill(99, 1));

            Assert.Equal("", Fulfilments());
            Assert.Equal(new object[] { DBNull.Value, 6L }, Action(1));
        }

        [Fact]
        public void Fulfill_ErrorInside_ReturnsFalseWithTheMessageAndLogsIt()
        {
            string strLogFolder = Path.Combine(m_strDataFolder, "EventLog");
            // Mono's local event log is sent to this folder so the logged message can be found in
            // its files.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + strLogFolder);
            // With project 3 gone from the project list, opening the actions project fails inside
            // Fulfill.
            m_objCenApp.SystemDataStore.Execute("DELETE FROM [tblProjects] WHERE [nID]=@p0", Constants.ACTIONS_PROJECT_ID);

            Assert.Equal((false, "Unable to open project 3."), Fulfill(11, 1));

            Assert.Contains(Directory.GetFiles(strLogFolder, "*", SearchOption.AllDirectories), strFile => File.ReadAllText(strFile).Contains("Unable to open project 3."));
            // The failure comes before anything is copied to the asset.
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value, DBNull.Value }, Asset(11));
        }

        #region "   Helpers    "
        private (bool, string) Fulfill(int iAssetID, int iRequestActionID)
        {
            string sMsg = null;
            bool bRet = new VNAssetMgr().Fulfill(iAssetID, iRequestActionID, m_objCenApp, ref sMsg);
            return (bRet, sMsg);
        }

        private object[] Asset(int iAssetID)
        {
            return Read(2, "SELECT [Owner], [Department], [Location] FROM [tblDts] WHERE [nID]=@p0", iAssetID).Rows[0].ItemArray;
        }

        private object[] Action(int iActionID)
        {
            return Read(3, "SELECT [Fulfilled], [Request_Progress] FROM [tblDts] WHERE [nID]=@p0", iActionID).Rows[0].ItemArray;
        }

        private string Fulfilments()
        {
            // Gives "action:asset" pairs in a fixed order, and "" when the table is empty.
            return string.Join(" ", Read(3, "SELECT [nActionID], [nAssetID] FROM [tblFulfillment] ORDER BY [nActionID], [nAssetID]").Rows.Cast<DataRow>().Select(row => row[0] + ":" + row[1]));
        }

        private DataTable Read(int iProjectID, string strSQL, params object[] arrValues)
        {
            // The project is closed in finally, even when the query throws.
            CMqProject objProject = m_objCenApp.GetProject(iProjectID);
            try
            {
                return objProject.CurrentDataStore.Query(strSQL, arrValues);
            }
            finally
            {
                objProject.Close();
            }
        }
        #endregion
    }
}
