using System;
using System.IO;
using System.Linq;
using MqCenX20;

namespace DashEndpointExample
{
    /// <summary>
    /// The Census application's part for the dashboard: makes fresh Census data (the users demo and
    /// jsmith, jsmith's signature, the project "Help Desk" with ten calls, its saved queries, fields
    /// and views) and prints the dashboard address that signs jsmith in.
    /// Usage: DashEndpointExample [DATA_FOLDER] [PORT]
    /// </summary>
    public static class Program
    {
        public const string SIGNATURE = "5F2A9C71E3";

        private static int Main(string[] args)
        {
            string strDataFolder = Path.GetFullPath(args.Length > 0 ? args[0] : "001_DashEndpoint/src/App_Data/CensusData");
            if (File.Exists(Path.Combine(strDataFolder, CMqCenApp.SYSTEM_STORE_FILE)))
            {
                Console.WriteLine("There is Census data in " + strDataFolder + " already.");
                return 1;
            }
            CreateFreshData(strDataFolder);
            Console.WriteLine("Census data made in " + strDataFolder);
            Console.WriteLine("Dashboard: http://127.0.0.1:" + (args.Length > 1 ? args[1] : "8080") + "/Dashboard/DashBoard.aspx?UN=jsmith&SG=" + SIGNATURE);
            return 0;
        }

        public static void CreateFreshData(string strDataFolder)
        {
            CMqCenApp objCenApp = new CMqCenApp(strDataFolder);
            objCenApp.CreateProject(1, "Help Desk", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HelpDesk.sql"));
            string strSQL = null;
            // Each row: a statement (null: the one before) and its values.
            foreach (object[] arrRow in new[] {
                new object[] { "INSERT INTO [tblUsers] ([nID], [tName], [tPassword], [tSignature]) VALUES (@p0, @p1, @p2, @p3)", 1, "demo", "demo", null },
                new object[] { null, 2, "jsmith", "Jsm1th!", SIGNATURE },
                new object[] { "INSERT INTO [tblQueries] ([nID], [nProjectID], [tName], [tWhere]) VALUES (@p0, 1, @p1, @p2)", 1, "All calls", "1=1" },
                new object[] { null, 2, "Open calls", "[Status]='Open'" },
                new object[] { null, 3, "Closed calls", "[Status]='Closed'" },
                new object[] { null, 7, "Urgent open calls", "[Status]='Open' AND [Priority]='Urgent'" },
                new object[] { null, 9, "Escalated calls", "[Status]='Escalated'" },
                new object[] { "INSERT INTO [tblFields] ([nID], [nProjectID], [tName]) VALUES (@p0, 1, @p1)", 1, "Status" },
                new object[] { null, 2, "Category" },
                new object[] { null, 3, "Priority" },
                new object[] { "INSERT INTO [tblViews] ([nID], [tName], [tURL]) VALUES (@p0, @p1, @p2)", 3, "Calls", "CensusWeb/ViewList.aspx?View=3" },
                new object[] { null, 4, "Calls by category", "CensusWeb/ViewList.aspx?View=4" } })
            {
                strSQL = (string)arrRow[0] ?? strSQL;
                objCenApp.SystemDataStore.Execute(strSQL, arrRow.Skip(1).ToArray());
            }
            objCenApp.SystemDataStore.Close();
        }
    }
}
