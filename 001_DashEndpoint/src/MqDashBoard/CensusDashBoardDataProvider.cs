using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using MqCenCore;
using MqCenX20;

namespace MqDashBoard
{
    /// <summary>
    /// Widget data from the Census data of the active session: the records ([tblDts]) of a project
    /// that one of its saved queries ([tblQueries], a condition on the records) selects, grouped by
    /// one of its fields ([tblFields], a column of the records).
    /// </summary>
    public class CensusDashBoardDataProvider : IDashBoardDataProvider
    {
        #region "   Declarations    "
        private const string OTHER_GROUP = "Other";
        private CMqCenApp m_objCenApp;
        private CMqProject m_objProject;
        #endregion

        #region "   Methods    "
        /// <summary>&lt;Count&gt;N&lt;/Count&gt;</summary>
        public XElement GetCount(string ProjectName, int QueryID)
        {
            return new XElement("Count", Count(ProjectName, QueryID));
        }

        /// <summary>&lt;Data&gt; with one Record element a record, one child element a field.</summary>
        public XElement GetData(string ProjectName, int QueryID)
        {
            DataTable dtRecords = Select(ProjectName, QueryID, strWhere => "SELECT * FROM [tblDts] WHERE " + strWhere + " ORDER BY [nID]");
            return new XElement("Data", dtRecords.Rows.Cast<DataRow>().Select(row =>
                new XElement("Record", dtRecords.Columns.Cast<DataColumn>().Select(column => new XElement(XmlConvert.EncodeLocalName(column.ColumnName), row[column])))));
        }

        /// <summary>&lt;Groups&gt; with one &lt;Group Name="" Count=""/&gt; a value of the field, most first.</summary>
        public XElement GetCountGroupBy(string ProjectName, int QueryID, int GroupByFieldID)
        {
            return new XElement("Groups", Groups(ProjectName, QueryID, GroupByFieldID).Select(kv => GroupElement(kv.Key, kv.Value)));
        }

        /// <summary>The first TopRecordsLimit groups, then one group "Other" of the rest when ShowOtherColumn.</summary>
        public XElement GetCountGroupByTop(string ProjectName, int QueryID, int GroupByFieldID, int TopRecordsLimit, bool ShowOtherColumn)
        {
            List<KeyValuePair<string, int>> lstGroups = Groups(ProjectName, QueryID, GroupByFieldID);
            XElement xGroups = new XElement("Groups", lstGroups.Take(TopRecordsLimit).Select(kv => GroupElement(kv.Key, kv.Value)));
            if (ShowOtherColumn)
            {
                xGroups.Add(GroupElement(OTHER_GROUP, lstGroups.Skip(TopRecordsLimit).Sum(kv => kv.Value)));
            }
            return xGroups;
        }

        /// <summary>&lt;Percentage Total="" Subset=""&gt;subset of total in %&lt;/Percentage&gt;, 0 when the total is 0.</summary>
        public XElement GetPercentage(string TotalProjectName, int TotalQueryID, string SubsetProjectName, int SubsetQueryID)
        {
            int intTotal = Count(TotalProjectName, TotalQueryID);
            int intSubset = Count(SubsetProjectName, SubsetQueryID);
            return new XElement("Percentage", new XAttribute("Total", intTotal), new XAttribute("Subset", intSubset),
                intTotal == 0 ? 0 : Math.Round(intSubset * 100.0 / intTotal, 2));
        }

        private int Count(string strProjectName, int intQueryID)
        {
            return Convert.ToInt32(Select(strProjectName, intQueryID, strWhere => "SELECT COUNT(*) FROM [tblDts] WHERE " + strWhere).Rows[0][0]);
        }

        private List<KeyValuePair<string, int>> Groups(string strProjectName, int intQueryID, int intFieldID)
        {
            DataTable dtGroups = Select(strProjectName, intQueryID, strWhere =>
            {
                string strField = Lookup("SELECT [tName] FROM [tblFields] WHERE [nID]=@p0 AND [nProjectID]=@p1", intFieldID, "field");
                strField = "[" + strField.Replace("]", "]]") + "]";
                return "SELECT " + strField + ", COUNT(*) FROM [tblDts] WHERE " + strWhere + " GROUP BY " + strField + " ORDER BY COUNT(*) DESC, " + strField;
            });
            return dtGroups.Rows.Cast<DataRow>().Select(row => new KeyValuePair<string, int>(row[0].ToString(), Convert.ToInt32(row[1]))).ToList();
        }

        /// <summary>Runs a statement made from the saved query's condition on the project's records.</summary>
        private DataTable Select(string strProjectName, int intQueryID, Func<string, string> fnStatement)
        {
            MqCensusSessionCore objSession = new MqCensusSessionCore();
            objSession.UseActiveSession();
            m_objCenApp = objSession.CenApp;
            m_objProject = m_objCenApp.GetProject(strProjectName);
            if (m_objProject == null)
            {
                throw new ArgumentException("There is no project '" + strProjectName + "'.");
            }
            try
            {
                string strWhere = "(" + Lookup("SELECT [tWhere] FROM [tblQueries] WHERE [nID]=@p0 AND [nProjectID]=@p1", intQueryID, "saved query") + ")";
                return m_objProject.CurrentDataStore.Query(fnStatement(strWhere));
            }
            finally
            {
                m_objProject.Close();
            }
        }

        /// <summary>The one value that a statement on the project's id and the given id finds in the system store.</summary>
        private string Lookup(string strSQL, int intID, string strWhat)
        {
            DataTable dtFound = m_objCenApp.SystemDataStore.Query(strSQL, intID, m_objProject.ProjectID);
            if (dtFound.Rows.Count == 0)
            {
                throw new ArgumentException("There is no " + strWhat + " " + intID + " in project '" + m_objProject.ProjectName + "'.");
            }
            return dtFound.Rows[0][0].ToString();
        }

        private static XElement GroupElement(string strName, int intCount)
        {
            return new XElement("Group", new XAttribute("Name", strName), new XAttribute("Count", intCount));
        }
        #endregion
    }
}
