using System;
using System.IO;
using MqCenX20;
using MqDBTools404;
using MqHRITActionExec;

namespace MqHRITActionExecExample
{
    /// <summary>
    /// The Census application's part: open the resource project, then let the plug-in fulfil a
    /// request action with an asset.
    /// Usage: MqHRITActionExecExample ASSET_ID REQUEST_ACTION_ID [DATA_FOLDER]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Both IDs are required. The data folder is optional.
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: MqHRITActionExecExample ASSET_ID REQUEST_ACTION_ID [DATA_FOLDER]");
                return 1;
            }
            CMqCenApp objCenApp = args.Length > 2 ? new CMqCenApp(args[2]) : new CMqCenApp();
            object vProject = Constants.RESOURCE_PROJECT_ID;
            bool bReadOnly = false;
            // If the project cannot be opened, the data is created and the project is opened
            // again. The result of the second open is not checked.
            if (!objCenApp.OpenProject(ref vProject, ref bReadOnly))
            {
                CreateFreshData(objCenApp);
                objCenApp.OpenProject(ref vProject, ref bReadOnly);
            }

            string sMsg = "";
            // Int32.Parse throws a FormatException on a non-numeric argument. Fulfill reports
            // through sMsg.
            bool bRet = new VNAssetMgr().Fulfill(Int32.Parse(args[0]), Int32.Parse(args[1]), objCenApp, ref sMsg);
            Console.WriteLine("Fulfill: " + bRet + ", sMsg: \"" + sMsg + "\" (data in " + objCenApp.DataFolder + ")");
            // Returns 0 even when Fulfill returns false.
            return 0;
        }

        /// <summary>
        /// Two requests (two laptops for employee 7, a phone for employee 8), four assets in storage
        /// (11-13 laptops, 14 a phone) and the two request actions 1 and 2.
        /// </summary>
        private static void CreateFreshData(CMqCenApp objCenApp)
        {
            string strSchema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema");
            objCenApp.CreateProject(Constants.RESOURCE_PROJECT_ID, "Resources", Path.Combine(strSchema, "Resources.sql"));
            objCenApp.CreateProject(Constants.ACTIONS_PROJECT_ID, "Actions", Path.Combine(strSchema, "Actions.sql"));
            // Points the asset project setting at project 2.
            objCenApp.SetSetting(CMqCenApp.SETTING_ASSET_PROJECT, Constants.RESOURCE_PROJECT_ID.ToString());

            CMqDataStore objResources = objCenApp.GetProject(Constants.RESOURCE_PROJECT_ID).CurrentDataStore;
            // Columns follow the INSERT below: nID, Asset_Name, Asset_Sub_Status, Submitter,
            // Owner, Num_Requested, Department, Location. So request 1 is from user 5 for owner 7,
            // 2 laptops, Finance, Building 2. Assets 11 to 14 have sub-status 2.
            foreach (object[] arrRecord in new[] {
                new object[] { 1, "Laptop", null, 5, 7, 2, "Finance", "Building 2" },
                new object[] { 2, "Phone", null, 5, 8, 1, "Sales", "Building 1" },
                new object[] { 11, "Laptop SN-1001", 2, null, null, null, null, null },
                new object[] { 12, "Laptop SN-1002", 2, null, null, null, null, null },
                new object[] { 13, "Laptop SN-1003", 2, null, null, null, null, null },
                new object[] { 14, "Phone SN-2001", 2, null, null, null, null, null } })
            {
                objResources.Execute("INSERT INTO [tblDts] ([nID], [Asset_Name], [Asset_Sub_Status], [Submitter], [Owner], [Num_Requested], [Department], [Location]) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", arrRecord);
            }
            CMqDataStore objActions = objCenApp.GetProject(Constants.ACTIONS_PROJECT_ID).CurrentDataStore;
            for (int i = 1; i <= 2; i++)
            {
                // @p0 is used for both nID and Asset_Request_ID, so action i fulfils request i.
                objActions.Execute("INSERT INTO [tblDts] ([nID], [Name], [Asset_Request_ID], [Request_Progress]) VALUES (@p0, @p1, @p0, @p2)", i, i == 1 ? "Request New Asset: Laptop" : "Request New Asset: Phone", Constants.ACTION_STATUS_AWAITING_FULFILLMENT);
            }
            objResources.Close();
            objActions.Close();
        }
    }
}
