using System;
using System.IO;
using System.Threading;
using MqCenX20;
using MqComAccess;

namespace MqComAccessExample
{
    /// <summary>
    /// A COM caller's part: through MqRecordsMgr (the records web service named in
    /// MqComAccess.dll.config) add a help-desk call to the project "Records", read it, change it,
    /// attach and remove a file, keep a history copy, cancel a second new call; then one Async call
    /// on the service proxy.
    /// Usage: MqComAccessExample [DATA_FOLDER]
    /// DATA_FOLDER (the service's Census data folder) is made fresh when it has no project "Records":
    /// the user agent / Ag3ntPass and the project 1 "Records" (Schema/Records.sql).
    /// </summary>
    internal static class Program
    {
        private const string PROJECT = "Records";

        private static void Main(string[] args)
        {
            // The data folder is set up only when one is given. Otherwise the service's existing
            // data is used.
            if (args.Length > 0)
            {
                CreateFreshData(Path.GetFullPath(args[0]));
            }
            MqRecordsMgr objRecords = new MqRecordsMgr();
            Console.WriteLine("Records service: " + objRecords.Url);
            // These must match the user that CreateFreshData inserts.
            string strUser = "agent", strPassword = "Ag3ntPass", strProfile = "", strDelimiter = "&", strEqual = "=";
            // The project is passed by name. The session stays null.
            object vSession = null, vProject = PROJECT;
            // bUrlDecode is true because the record strings carry percent-encoded values such as
            // "Printer%20jam".
            bool bUrlDecode = true, bServerFiles = true;

            // This comes first, so the "&" and "=" in the strings below are split by these
            // settings.
            Console.WriteLine("SetParseSettings: " + objRecords.SetParseSettings(ref strDelimiter, ref strEqual, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles));
            string strInfo = "Summary=Printer%20jam%20on%20floor%202&Status=Open&Priority=2";
            int lID = objRecords.Add(ref strInfo, ref bUrlDecode, false, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles);
            Console.WriteLine("Add: " + lID);
            // The field list uses the same "&" delimiter as the record strings.
            string strFields = "Summary&Status&Priority";
            Console.WriteLine("GetInfo: " + objRecords.GetInfo(ref lID, ref strFields, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles));
            strInfo = "Status=Closed&Priority=3";
            Console.WriteLine("Update: " + objRecords.Update(ref strInfo, ref lID, ref bUrlDecode, false, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles));
            Console.WriteLine("GetInfo: " + objRecords.GetInfo(ref lID, ref strFields, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles));

            // The file is written before AddAttachment. RemoveAttachment is then given the same
            // path to take it off again.
            string strField = "Attachments", strFile = Path.Combine(Path.GetTempPath(), "printer-log.txt");
            File.WriteAllText(strFile, "Paper jam in tray 2");
            Console.WriteLine("AddAttachment: " + objRecords.AddAttachment(ref lID, ref strField, ref strFile, ref bUrlDecode, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles));
            Console.WriteLine("RemoveAttachment: " + objRecords.RemoveAttachment(ref lID, ref strField, ref strFile, ref bUrlDecode, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles));
            Console.WriteLine("CreateHistoryRecord: " + objRecords.CreateHistoryRecord(ref lID, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles));
            strInfo = "Summary=Duplicate%20call";
            // A second record is added only to show CancelNewRecord on it.
            int lDuplicateID = objRecords.Add(ref strInfo, ref bUrlDecode, false, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles);
            Console.WriteLine("Add: " + lDuplicateID + ", CancelNewRecord: " + objRecords.CancelNewRecord(ref lDuplicateID, ref strUser, ref strPassword, ref vSession, ref strProfile, ref vProject, ref bServerFiles));

            // The generated proxy's own Async call: GetInfoCompleted is raised with the result.
            MqComAccess.ComAcessWS.Service objService = new MqComAccess.ComAcessWS.Service { Url = objRecords.Url };
            // Without this wait, Main would return before GetInfoCompleted runs. WaitOne has no
            // timeout, so it blocks for good if the event is never raised.
            ManualResetEvent objDone = new ManualResetEvent(false);
            objService.GetInfoCompleted += (sender, e) =>
            {
                Console.WriteLine("GetInfoCompleted: " + (e.Error != null ? e.Error.Message : e.Result));
                objDone.Set();
            };
            objService.GetInfoAsync(lID, "Summary&Status", strUser, strPassword, null, strProfile, PROJECT, bServerFiles);
            objDone.WaitOne();
        }

        private static void CreateFreshData(string strDataFolder)
        {
            CMqCenApp objCenApp = new CMqCenApp(strDataFolder);
            // Data is created only when the project "Records" is missing, so an existing data
            // folder is left as it is.
            if (objCenApp.GetProject(PROJECT) == null)
            {
                // INSERT OR IGNORE skips the row, instead of failing, when it breaks a unique
                // constraint of [tblUsers].
                objCenApp.SystemDataStore.Execute("INSERT OR IGNORE INTO [tblUsers] ([tName], [tPassword]) VALUES (@p0, @p1)", "agent", "Ag3ntPass");
                // The project gets ID 1.
                objCenApp.CreateProject(1, PROJECT, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "Records.sql"));
            }
            // The store is closed whether or not anything was created.
            objCenApp.SystemDataStore.Close();
        }
    }
}
