using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MqCenCore;

namespace MqDashBoard
{
    /// <summary>
    /// The dashboard preferences of the user of the active Census session: the settings string is the
    /// user's setting "DashBoard" in [tblUserSettings]; the widgets come from the catalogue
    /// WidgetCatalogue.xml in the application's folder.
    /// </summary>
    public class CensusDashBoardPreferences : IDashBoardPreferences
    {
        #region "   Declarations    "
        private const string SETTING_NAME = "DashBoard";
        private const string CATALOGUE_FILE = "WidgetCatalogue.xml";
        #endregion

        #region "   Methods    "
        /// <summary>
        /// Gives "" when this user has no "DashBoard" row. Only the first row's value is read.
        /// </summary>
        public string GetSettingsString()
        {
            MqCensusSessionCore objSession = ActiveSession();
            DataTable dtSetting = objSession.CenApp.SystemDataStore.Query("SELECT [tValue] FROM [tblUserSettings] WHERE [nUserID]=@p0 AND [tName]=@p1", objSession.UserID, SETTING_NAME);
            return dtSetting.Rows.Count == 0 ? "" : dtSetting.Rows[0][0].ToString();
        }

        public void SetSettingsString(string SettingsString)
        {
            MqCensusSessionCore objSession = ActiveSession();
            // INSERT OR REPLACE replaces an existing row only when the new one breaks a unique
            // constraint of [tblUserSettings]. Otherwise each save adds a row.
            objSession.CenApp.SystemDataStore.Execute("INSERT OR REPLACE INTO [tblUserSettings] ([nUserID], [tName], [tValue]) VALUES (@p0, @p1, @p2)", objSession.UserID, SETTING_NAME, SettingsString);
        }

        public XElement GetInstalledWidgets()
        {
            XElement xAvailable = GetAvailableWidgets();
            // This is an inner join, so an installed widget whose ID is not in the catalogue is
            // dropped. Two catalogue entries with one ID give two elements. A catalogue UserWidget
            // without an ID element makes the (int) cast throw.
            return new XElement("UserWidgets",
                from widget in new DashBoardLayout(GetSettingsString()).InstalledWidgets
                join element in xAvailable.Elements("UserWidget") on widget.WidgetID equals (int)element.Element("ID")
                select new XElement(element.Name, element.Nodes(), new XElement("Column", widget.Column), new XElement("Position", widget.Position)));
        }

        public XElement GetAvailableWidgets()
        {
            // The catalogue is read from the application's base directory, not the working
            // directory, and is loaded again on every call.
            return XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CATALOGUE_FILE));
        }

        private static MqCensusSessionCore ActiveSession()
        {
            MqCensusSessionCore objSession = new MqCensusSessionCore();
            objSession.UseActiveSession();
            return objSession;
        }
        #endregion
    }
}
