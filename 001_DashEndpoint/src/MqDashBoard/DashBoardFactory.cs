using System;
using System.Xml.Linq;

namespace MqDashBoard
{
    /// <summary>
    /// Where a dashboard keeps its preferences and finds its data (the settings name one by name).
    /// </summary>
    public enum DashBoardProvider
    {
        Census
    }

    /// <summary>
    /// The signed-in user's dashboard: the settings string of the widget layout, and the widgets as
    /// XML, one UserWidget element each.
    /// </summary>
    public interface IDashBoardPreferences
    {
        /// <summary>The user's settings string; "" when the user has none yet.</summary>
        string GetSettingsString();

        void SetSettingsString(string SettingsString);

        /// <summary>The user's widgets from the catalogue, each with its Column and Position.</summary>
        XElement GetInstalledWidgets();

        /// <summary>Every widget of the catalogue.</summary>
        XElement GetAvailableWidgets();
    }

    /// <summary>
    /// The numbers the widgets show: counts of a project's records that a saved query selects.
    /// </summary>
    public interface IDashBoardDataProvider
    {
        XElement GetCount(string ProjectName, int QueryID);

        XElement GetData(string ProjectName, int QueryID);

        XElement GetCountGroupBy(string ProjectName, int QueryID, int GroupByFieldID);

        XElement GetCountGroupByTop(string ProjectName, int QueryID, int GroupByFieldID, int TopRecordsLimit, bool ShowOtherColumn);

        XElement GetPercentage(string TotalProjectName, int TotalQueryID, string SubsetProjectName, int SubsetQueryID);
    }

    public static class DashBoardFactory
    {
        public static IDashBoardPreferences CreateDashBoardPreferences(DashBoardProvider Provider)
        {
            if (Provider == DashBoardProvider.Census)
            {
                return new CensusDashBoardPreferences();
            }
            throw new ArgumentOutOfRangeException("Provider", Provider, "No dashboard preferences for this provider.");
        }

        public static IDashBoardDataProvider CreateDashBoardDataProvider(DashBoardProvider Provider)
        {
            if (Provider == DashBoardProvider.Census)
            {
                return new CensusDashBoardDataProvider();
            }
            throw new ArgumentOutOfRangeException("Provider", Provider, "No dashboard data for this provider.");
        }
    }
}
