// Stand-in for the Census application's project, records manager and group manager classes
// (namespace MqCenX20), which can't be had here: only the members the parts call.
using System;
using System.Data;
using System.Linq;
using MqCenInt;
using MqDBTools404;

namespace MqCenX20
{
    /// <summary>
    /// An open project: its records live in the table [tblDts] of its current-data store, one row a
    /// record, one column a field, [nID] the record id.
    /// </summary>
    public class CMqProject
    {
        #region "   Declarations    "
        private readonly CMqDataStoreCollection m_colDataStores = new CMqDataStoreCollection();
        #endregion

        public CMqProject(int lProjectID, string strName, CMqDataStore objCurrentData)
        {
            ProjectID = lProjectID;
            ProjectName = strName;
            m_colDataStores.Add(objCurrentData);
            Record = new CMqRecordsMgr(this);
        }

        #region "   Properties    "
        public int ProjectID { get; private set; }

        public string ProjectName { get; private set; }

        /// <summary>The project's records manager.</summary>
        public CMqRecordsMgr Record { get; private set; }

        public CMqDataStore CurrentDataStore
        {
            get { return m_colDataStores.First(objStore => objStore.DataStoreType == cenDataStoreType.cenCurrentData); }
        }
        #endregion

        #region "   Methods    "
        public CMqDataStoreCollection GetAllDataStores()
        {
            return m_colDataStores;
        }

        /// <summary>Closes the connections of the project's stores.</summary>
        public void Close()
        {
            foreach (CMqDataStore objStore in m_colDataStores)
            {
                objStore.Close();
            }
        }
        #endregion
    }

    /// <summary>
    /// Reads a project's records.
    /// </summary>
    public class CMqRecordsMgr : IMqERecordsMgr
    {
        private readonly CMqProject m_objProject;

        public CMqRecordsMgr(CMqProject objProject)
        {
            m_objProject = objProject;
        }

        public object GetValueOfField(int lRecordID, string strFieldName)
        {
            DataTable dtRecord = m_objProject.CurrentDataStore.Query("SELECT [" + strFieldName.Replace("]", "]]") + "] FROM [tblDts] WHERE [nID]=@p0", lRecordID);
            return dtRecord.Rows.Count == 0 ? null : dtRecord.Rows[0][0];
        }
    }

    /// <summary>
    /// Reads the groups of a user from [tblGroups] and [tblGroupMembers] of the users' store.
    /// </summary>
    public class CMqGroupMgr : IMqGroupMgr
    {
        private CMqDataStore m_objUsersDataStore;

        public void Initialize(CMqDataStore objUsersDataStore)
        {
            m_objUsersDataStore = objUsersDataStore;
        }

        public object[] GetGroups(bool bIDs, int lUserID, ref object vReserved)
        {
            DataTable dtGroups = m_objUsersDataStore.Query("SELECT [G].[nID], [G].[tName] FROM [tblGroups] AS G INNER JOIN [tblGroupMembers] AS M ON [M].[nGroupID]=[G].[nID] WHERE [M].[nUserID]=@p0 ORDER BY [G].[nID]", lUserID);
            return dtGroups.Rows.Cast<DataRow>().Select(row => bIDs ? Convert.ToInt32(row["nID"]) : (object)row["tName"].ToString()).ToArray();
        }
    }
}
