using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MqDashBoard
{
    /// <summary>
    /// A widget on the dashboard: its column (1-3) and its position in that column (from 1).
    /// </summary>
    public class InstalledWidget
    {
        public int WidgetID { get; set; }

        public int Column { get; set; }

        public int Position { get; set; }
    }

    /// <summary>
    /// The widget layout of a dashboard, read from and written to its settings string
    /// "column1=1&amp;column2=15,17&amp;column3=": per column the widget ids, top to bottom.
    /// </summary>
    public class DashBoardLayout
    {
        #region "   Declarations    "
        public const int COLUMN_COUNT = 3;
        private const string COLUMN_KEY = "column";
        private readonly List<int>[] m_arrColumns = Enumerable.Range(0, COLUMN_COUNT).Select(i => new List<int>()).ToArray();
        #endregion

        /// <summary>Reads a settings string; pairs other than column1-column3 are ignored.</summary>
        public DashBoardLayout(string SettingsString)
        {
            foreach (string strPair in (SettingsString ?? "").Split('&'))
            {
                string[] arrPair = strPair.Split('=');
                int intColumn;
                if (arrPair.Length == 2 && arrPair[0].StartsWith(COLUMN_KEY) && int.TryParse(arrPair[0].Substring(COLUMN_KEY.Length), out intColumn) && intColumn >= 1 && intColumn <= COLUMN_COUNT)
                {
                    m_arrColumns[intColumn - 1].AddRange(ParseIDs(arrPair[1]));
                }
            }
        }

        #region "   Properties    "
        public List<InstalledWidget> InstalledWidgets
        {
            get
            {
                return m_arrColumns.SelectMany((colIDs, intColumn) => colIDs.Select((intID, intPosition) => new InstalledWidget { WidgetID = intID, Column = intColumn + 1, Position = intPosition + 1 })).ToList();
            }
        }
        #endregion

        #region "   Methods    "
        /// <summary>Removes the widgets of a comma-separated id list from every column.</summary>
        public void RemoveWidgets(string WidgetIDs)
        {
            List<int> lstIDs = ParseIDs(WidgetIDs).ToList();
            foreach (List<int> colIDs in m_arrColumns)
            {
                colIDs.RemoveAll(lstIDs.Contains);
            }
        }

        /// <summary>
        /// Adds the widgets of a comma-separated id list that the available widgets hold and the
        /// layout doesn't, each at the bottom of the shortest column (the leftmost of equals).
        /// </summary>
        public void AddWidgets(string WidgetIDs, XElement AvailableWidgets)
        {
            foreach (int intID in ParseIDs(WidgetIDs))
            {
                if (m_arrColumns.Any(colIDs => colIDs.Contains(intID)) || !AvailableWidgets.Descendants("UserWidget").Any(element => (int)element.Element("ID") == intID))
                {
                    continue;
                }
                m_arrColumns.OrderBy(colIDs => colIDs.Count).First().Add(intID);
            }
        }

        public string GetSettingsString()
        {
            return String.Join("&", m_arrColumns.Select((colIDs, intColumn) => COLUMN_KEY + (intColumn + 1) + "=" + String.Join(",", colIDs)));
        }

        private static IEnumerable<int> ParseIDs(string strIDs)
        {
            return (strIDs ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(strID => int.Parse(strID.Trim()));
        }
        #endregion
    }
}
