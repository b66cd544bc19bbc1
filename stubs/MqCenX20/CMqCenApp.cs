// Stand-in for the Census application (namespace MqCenX20), a host program that can't be had here:
// only the members the parts call, on a data folder of SQLite stores:
//   Census.db          the system store: [tblProjects], [tblSettings], [tblGroups], [tblGroupMembers],
//                      [tblUsers], [tblUserSettings], and per project its saved queries [tblQueries]
//                      (a saved query is its own SQL condition on [tblDts]), fields [tblFields] (a
//                      field is a column of [tblDts]) and views [tblViews] (a view is its URL)
//   Project<ID>.db     one store per project, holding its records table [tblDts] and whatever else
//                      the project's schema script creates
// The data folder comes from the constructor, else the appSettings key MqCenDataFolder; a relative
// path is taken from the program's folder.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using MqDBTools404;

namespace MqCenX20
{
    /// <summary>
    /// The application as the plug-ins see it.
    /// </summary>
    public interface IMqCenApp
    {
        CMqProject CurrentProject { get; }

        /// <summary>Makes a project (by id or name) the current one; false when there is none.</summary>
        bool OpenProject(ref object vProject, ref bool bReadOnly);
    }

    public class CMqCenApp : IMqCenApp
    {
        #region "   Declarations    "
        public const string DATA_FOLDER_SETTING = "MqCenDataFolder";
        public const string SYSTEM_STORE_FILE = "Census.db";
        /// <summary>The system setting naming the project that holds the assets.</summary>
        public const string SETTING_ASSET_PROJECT = "AssetProjectID";

        private const string SYSTEM_SCHEMA =
            "CREATE TABLE IF NOT EXISTS [tblProjects] ([nID] INTEGER PRIMARY KEY, [tName] TEXT NOT NULL UNIQUE, [tDataFile] TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS [tblSettings] ([tName] TEXT PRIMARY KEY, [tValue] TEXT);" +
            "CREATE TABLE IF NOT EXISTS [tblGroups] ([nID] INTEGER PRIMARY KEY, [tName] TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS [tblGroupMembers] ([nGroupID] INTEGER NOT NULL, [nUserID] INTEGER NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS [tblUsers] ([nID] INTEGER PRIMARY KEY, [tName] TEXT NOT NULL UNIQUE, [tPassword] TEXT, [tSignature] TEXT);" +
            "CREATE TABLE IF NOT EXISTS [tblUserSettings] ([nUserID] INTEGER NOT NULL, [tName] TEXT NOT NULL, [tValue] TEXT, PRIMARY KEY ([nUserID], [tName]));" +
            "CREATE TABLE IF NOT EXISTS [tblQueries] ([nID] INTEGER PRIMARY KEY, [nProjectID] INTEGER NOT NULL, [tName] TEXT NOT NULL, [tWhere] TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS [tblFields] ([nID] INTEGER PRIMARY KEY, [nProjectID] INTEGER NOT NULL, [tName] TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS [tblViews] ([nID] INTEGER PRIMARY KEY, [tName] TEXT NOT NULL, [tURL] TEXT NOT NULL);";

        private CMqProject m_objCurrentProject;
        #endregion

        /// <summary>The application on the data folder that the setting MqCenDataFolder names.</summary>
        public CMqCenApp() : this(ConfigurationManager.AppSettings[DATA_FOLDER_SETTING])
        {
        }

        /// <summary>The application on a data folder; its system store is created when missing.</summary>
        public CMqCenApp(string strDataFolder)
        {
            if (String.IsNullOrEmpty(strDataFolder))
            {
                throw new ArgumentException("No Census data folder: pass one or set appSettings " + DATA_FOLDER_SETTING + ".");
            }
            DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strDataFolder);
            Directory.CreateDirectory(DataFolder);
            SystemDataStore = new CMqDataStore(Path.Combine(DataFolder, SYSTEM_STORE_FILE), cenDataStoreType.cenCurrentData);
            SystemDataStore.Execute(SYSTEM_SCHEMA);
        }

        #region "   Properties    "
        public string DataFolder { get; private set; }

        /// <summary>The store of the application's own data (projects, settings, groups).</summary>
        public CMqDataStore SystemDataStore { get; private set; }

        public CMqProject CurrentProject
        {
            get { return m_objCurrentProject; }
        }
        #endregion

        #region "   Methods    "
        public bool OpenProject(ref object vProject, ref bool bReadOnly)
        {
            CMqProject objProject = GetProject(vProject);
            if (objProject == null)
            {
                return false;
            }
            m_objCurrentProject = objProject;
            return true;
        }

        /// <summary>A new handle on a project (by id or name), or null when there is none.</summary>
        public CMqProject GetProject(object vProject)
        {
            DataTable dtProject = SystemDataStore.Query("SELECT [nID], [tName], [tDataFile] FROM [tblProjects] WHERE [nID]=@p0 OR [tName]=@p0", vProject);
            if (dtProject.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dtProject.Rows[0];
            return new CMqProject(Convert.ToInt32(row["nID"]), row["tName"].ToString(), new CMqDataStore(Path.Combine(DataFolder, row["tDataFile"].ToString()), cenDataStoreType.cenCurrentData));
        }

        /// <summary>
        /// Adds a project with its own store, created by the project's schema script.
        /// </summary>
        public void CreateProject(int lProjectID, string strName, string strSchemaFile)
        {
            string strDataFile = "Project" + lProjectID + ".db";
            CMqDataStore objStore = new CMqDataStore(Path.Combine(DataFolder, strDataFile), cenDataStoreType.cenCurrentData);
            try
            {
                objStore.Execute(File.ReadAllText(strSchemaFile));
            }
            finally
            {
                objStore.Close();
            }
            SystemDataStore.Execute("INSERT INTO [tblProjects] ([nID], [tName], [tDataFile]) VALUES (@p0, @p1, @p2)", lProjectID, strName, strDataFile);
        }

        public string GetSetting(string strName)
        {
            DataTable dtSetting = SystemDataStore.Query("SELECT [tValue] FROM [tblSettings] WHERE [tName]=@p0", strName);
            return dtSetting.Rows.Count == 0 ? null : dtSetting.Rows[0][0] as string;
        }

        public void SetSetting(string strName, string strValue)
        {
            SystemDataStore.Execute("INSERT OR REPLACE INTO [tblSettings] ([tName], [tValue]) VALUES (@p0, @p1)", strName, strValue);
        }
        #endregion
    }
}
