/*
 * Exposes the dashboard's data and layout calls as ASMX web methods with session state enabled.
 * The five data methods share one path: they parse the caller's Provider string into the
 * DashBoardProvider enum, ask DashBoardFactory for a data provider, and return its XElement result
 * unchanged, with ScriptMethod set to XML responses. The two layout methods use the configured
 * preferences provider instead. UpdateWidgets edits the stored layout through DashBoardLayout,
 * while UpdateWidgetLocations replaces it with a layout built from the caller's string. Every
 * method logs an information line on entry and logs, then rethrows, any exception.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using System.Data.SqlClient;
using MqDashBoard;


namespace DashEndpoint
{
    [WebService(Namespace = "http://dashboard.example/webservices/dashboard/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Dashboard : System.Web.Services.WebService
    {
        /// <summary>
        /// Provider names the data source on each call, unlike the page code, which reads it from
        /// settings. A name that is not a DashBoardProvider member makes Enum.Parse throw, and that
        /// is logged at ErrorLogLevelOne and rethrown.
        /// </summary>
        [WebMethod(EnableSession=true)]
        [System.Web.Script.Services.ScriptMethod ( ResponseFormat=System.Web.Script.Services.ResponseFormat.Xml)]
        public System.Xml.Linq.XElement GetPercentage( string Provider, string TotalProjectName, int TotalQueryID, string SubsetProjectName, int SubsetQueryID)
        {       
            try
            {
                MqUtilsNET.MqEventLog.LogInformation("Dashboard.asmx GetPercentage called");

                DashBoardProvider dashBoardProvider = (DashBoardProvider)Enum.Parse(typeof(DashBoardProvider), Provider);
                MqDashBoard.IDashBoardDataProvider DashboardDataProvider = MqDashBoard.DashBoardFactory.CreateDashBoardDataProvider(dashBoardProvider);

                // The total and the subset are each identified by a project name and a query ID;
                // the percentage itself is worked out by the data provider.
                return DashboardDataProvider.GetPercentage(TotalProjectName, TotalQueryID, SubsetProjectName, SubsetQueryID);

            }
            catch (Exception ex)
            {
                MqUtilsNET.MqEventLog.LogError(ex, MqUtilsNET.MqEventLog.EventLogLevel.ErrorLogLevelOne);
                throw ex;
            }
        }

        /// <summary>
        /// Counts one query's records grouped by the field GroupByFieldID, with the grouping done
        /// by the data provider.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Xml)]
        public System.Xml.Linq.XElement GetCountGroupBy(string Provider,string ProjectName, int QueryID, int GroupByFieldID)
        {
            try
            {
                MqUtilsNET.MqEventLog.LogInformation("Dashboard.asmx GetCountGroupBy called");
                DashBoardProvider dashBoardProvider = (DashBoardProvider)Enum.Parse(typeof(DashBoardProvider), Provider);
                MqDashBoard.IDashBoardDataProvider DashboardDataProvider = MqDashBoard.DashBoardFactory.CreateDashBoardDataProvider(dashBoardProvider);

                return DashboardDataProvider.GetCountGroupBy(ProjectName, QueryID, GroupByFieldID);

            }
            catch (Exception ex)
            {
                MqUtilsNET.MqEventLog.LogError(ex, MqUtilsNET.MqEventLog.EventLogLevel.ErrorLogLevelOne);
                throw ex;
            }
        }


        /// <summary>
        /// Works like GetCountGroupBy, but also passes TopRecordsLimit and ShowOtherColumn through
        /// with no checks, so a zero or negative limit reaches the provider as is.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Xml)]
        public System.Xml.Linq.XElement GetCountGroupByTop(string Provider,string ProjectName, int QueryID, int GroupByFieldID, int TopRecordsLimit, bool ShowOtherColumn)
        {
            try
            {
                MqUtilsNET.MqEventLog.LogInformation("Dashboard.asmx GetCountGroupByTop called");

                DashBoardProvider dashBoardProvider = (DashBoardProvider)Enum.Parse(typeof(DashBoardProvider), Provider);
                MqDashBoard.IDashBoardDataProvider DashboardDataProvider = MqDashBoard.DashBoardFactory.CreateDashBoardDataProvider(dashBoardProvider);

                return DashboardDataProvider.GetCountGroupByTop(  ProjectName,  QueryID, GroupByFieldID,  TopRecordsLimit, ShowOtherColumn);
               

            }
            catch (Exception ex)
            {
                MqUtilsNET.MqEventLog.LogError(ex, MqUtilsNET.MqEventLog.EventLogLevel.ErrorLogLevelOne);
                throw ex;
            }
        }


        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Xml)]
        public System.Xml.Linq.XElement GetCount(string Provider,string ProjectName, int QueryID)
        {
            try
            {
                MqUtilsNET.MqEventLog.LogInformation("Dashboard.asmx GetCount called");

                DashBoardProvider dashBoardProvider = (DashBoardProvider)Enum.Parse(typeof(DashBoardProvider), Provider);
                MqDashBoard.IDashBoardDataProvider DashboardDataProvider = MqDashBoard.DashBoardFactory.CreateDashBoardDataProvider(dashBoardProvider);

                XElement Result = DashboardDataProvider.GetCount(ProjectName, QueryID);


                // Unlike the other data methods, GetCount writes the whole result XML to the event
                // log before returning it; a null result would throw here and go to the catch.
                MqUtilsNET.MqEventLog.LogInformation(Result.ToString());

                return Result;
               

            }
            catch (Exception ex)
            {
                // This catch logs at LogError's default level rather than the ErrorLogLevelOne the
                // other methods use.
                MqUtilsNET.MqEventLog.LogError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the provider's data for one query as XML, with no further shaping here.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Xml)]
        public XElement GetData(string Provider,string ProjectName, int QueryID)
        {

            try
            {
                MqUtilsNET.MqEventLog.LogInformation("Dashboard.asmx GetData called");

                DashBoardProvider dashBoardProvider = (DashBoardProvider)Enum.Parse(typeof(DashBoardProvider), Provider);
                MqDashBoard.IDashBoardDataProvider DashboardDataProvider = MqDashBoard.DashBoardFactory.CreateDashBoardDataProvider(dashBoardProvider);

                return DashboardDataProvider.GetData(ProjectName, QueryID);

               
            }
            catch (Exception ex)
            {
                MqUtilsNET.MqEventLog.LogError(ex, MqUtilsNET.MqEventLog.EventLogLevel.ErrorLogLevelOne);
                throw ex;
            }
        }

        /// <summary>
        /// Takes the added and removed widget IDs as two strings whose format DashBoardLayout
        /// parses. It has no ScriptMethod attribute and returns nothing.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void UpdateWidgets(string AddWidgetIDs, string RemoveWidgetIDs)
        {
            try
            {
                MqUtilsNET.MqEventLog.LogInformation("Dashboard.asmx UpdateWidgets called");

               //Get Pref
                MqDashBoard.DashBoardProvider DashBoardProvider = (MqDashBoard.DashBoardProvider)Enum.Parse(typeof(MqDashBoard.DashBoardProvider), Properties.Settings.Default.DashBoardPreferencesProvider);
                MqDashBoard.IDashBoardPreferences prefProvider = MqDashBoard.DashBoardFactory.CreateDashBoardPreferences(DashBoardProvider);
                // The layout starts from the stored settings, so this is a read-modify-write.
                // Removals run first, then additions, with AddWidgets also given the full catalog
                // from GetAvailableWidgets. The result replaces the stored string in one
                // SetSettingsString call.
                MqDashBoard.DashBoardLayout bdLayout = new MqDashBoard.DashBoardLayout(prefProvider.GetSettingsString());


                //Remove widgets removed from library
                bdLayout.RemoveWidgets(RemoveWidgetIDs);

                //Add widgets added from library
                bdLayout.AddWidgets(AddWidgetIDs, prefProvider.GetAvailableWidgets());

                //Save
                prefProvider.SetSettingsString(bdLayout.GetSettingsString());

               
            }
            catch (Exception ex)
            {
                MqUtilsNET.MqEventLog.LogError(ex, MqUtilsNET.MqEventLog.EventLogLevel.ErrorLogLevelOne);
                throw ex;
            }
        }


        /// <summary>
        /// Stores the caller's layout in place of the saved one; the current stored settings are
        /// neither read nor merged.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void UpdateWidgetLocations(string SettingsString)
        {
            try
            {
                MqUtilsNET.MqEventLog.LogInformation("Dashboard.asmx UpdateWidgetLocations called");



                //Order bdLayout
                MqDashBoard.DashBoardLayout bdLayout = new MqDashBoard.DashBoardLayout(SettingsString);
                // Round-tripping through DashBoardLayout means the stored string is the layout's
                // own serialization, not the raw input. If the constructor throws, nothing is
                // saved.
                string orderedSettings = bdLayout.GetSettingsString();

                //Get Pref
                MqDashBoard.DashBoardProvider DashBoardProvider = (MqDashBoard.DashBoardProvider )Enum.Parse(typeof(MqDashBoard.DashBoardProvider), Properties.Settings.Default.DashBoardPreferencesProvider);
                MqDashBoard.IDashBoardPreferences prefProvider = MqDashBoard.DashBoardFactory.CreateDashBoardPreferences(DashBoardProvider); 

                //Save
                prefProvider.SetSettingsString(orderedSettings);
                                                                

            }
            catch (Exception ex)
            {
                MqUtilsNET.MqEventLog.LogError(ex, MqUtilsNET.MqEventLog.EventLogLevel.ErrorLogLevelOne);
                throw ex;
            }
        }
    }
}
