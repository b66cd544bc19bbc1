// Stand-in for the Census application's data-store classes (namespace MqDBTools404), which can't be
// had here. A data store is one SQLite database file, reached through Mono's own Mono.Data.Sqlite;
// its connection opens on first use and stays open until Close.
using System;
using System.Collections.ObjectModel;
using System.Data;
using Mono.Data.Sqlite;

namespace MqDBTools404
{
    /// <summary>
    /// The kinds of data store a project has; the stand-in keeps only the current data.
    /// </summary>
    public enum cenDataStoreType
    {
        cenCurrentData = 0
    }

    /// <summary>
    /// The data stores of one project.
    /// </summary>
    public class CMqDataStoreCollection : Collection<CMqDataStore>
    {
    }

    /// <summary>
    /// One SQLite database file: a project's records, or the application's own system data.
    /// </summary>
    public class CMqDataStore
    {
        #region "   Declarations    "
        private SqliteConnection m_objConnection;
        #endregion

        public CMqDataStore(string strFileName, cenDataStoreType enmType)
        {
            FileName = strFileName;
            DataStoreType = enmType;
        }

        #region "   Properties    "
        /// <summary>The full path of the database file.</summary>
        private string FileName { get; set; }

        public cenDataStoreType DataStoreType { get; private set; }

        /// <summary>The open connection to the store; opened (and the file created) on first use.</summary>
        private IDbConnection Connection
        {
            get
            {
                if (m_objConnection == null || m_objConnection.State != ConnectionState.Open)
                {
                    m_objConnection = new SqliteConnection("Data Source=" + FileName + ";Version=3;");
                    m_objConnection.Open();
                }
                return m_objConnection;
            }
        }
        #endregion

        #region "   Methods    "
        /// <summary>
        /// Runs one statement and returns its rows (an empty table when it returns none).
        /// The values are bound to the parameters @p0, @p1... in order.
        /// </summary>
        public DataTable Query(string strSQL, params object[] arrValues)
        {
            using (IDbCommand objCommand = CreateCommand(strSQL, arrValues))
            using (IDataReader objReader = objCommand.ExecuteReader())
            {
                DataTable dtResults = new DataTable();
                dtResults.Load(objReader);
                return dtResults;
            }
        }

        /// <summary>
        /// Runs one or more statements and returns the number of rows they changed.
        /// </summary>
        public int Execute(string strSQL, params object[] arrValues)
        {
            using (IDbCommand objCommand = CreateCommand(strSQL, arrValues))
            {
                return objCommand.ExecuteNonQuery();
            }
        }

        /// <summary>Closes the connection, if open; the next use opens it again.</summary>
        public void Close()
        {
            if (m_objConnection != null)
            {
                m_objConnection.Close();
                m_objConnection = null;
            }
        }

        private IDbCommand CreateCommand(string strSQL, object[] arrValues)
        {
            IDbCommand objCommand = Connection.CreateCommand();
            objCommand.CommandText = strSQL;
            for (int i = 0; i < arrValues.Length; i++)
            {
                IDbDataParameter objParam = objCommand.CreateParameter();
                objParam.ParameterName = "@p" + i;
                objParam.Value = arrValues[i] ?? DBNull.Value;
                objCommand.Parameters.Add(objParam);
            }
            return objCommand;
        }
        #endregion
    }
}
