using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace DashEndpoint.Tests
{
    /// <summary>
    /// The jobs over HTTP against the running app, as a browser calls it. Census data (see the
    /// example): users demo (debug session) and jsmith (signature), project "Help Desk" with ten calls
    /// (Open 5, Closed 3, Pending 2; Hardware 3, Access 2, Network 2, Software 2, Email 1), saved
    /// queries 1 all, 2 open, 3 closed, 7 urgent open (calls 3 and 9), 9 none; fields 1 Status,
    /// 2 Category; view 3. Every test starts with no saved layouts.
    /// </summary>
    [Collection("Site")]
    public class DashEndpointTests : IDisposable
    {
        private const string DEFAULT_COLUMNS = "Open Calls | Calls by Status, Top Categories | ";
        private readonly SiteFixture m_objSite;
        private readonly DashClient m_objClient;

        public DashEndpointTests(SiteFixture objSite)
        {
            m_objSite = objSite;
            // Clears the saved layouts so that each test starts from the default layout.
            m_objSite.Execute("Census.db", "DELETE FROM [tblUserSettings]");
            m_objClient = new DashClient(objSite);
        }

        public void Dispose()
        {
            m_objClient.Dispose();
        }

        #region "   DashBoard.aspx and the layout    "
        [Fact]
        public void DashBoard_WithSignature_OpensTheSessionAndDrawsTheDefaultLayout_ThenWithoutItFromTheSession()
        {
            string strPage = SignIn(m_objClient);

            Assert.Equal(DEFAULT_COLUMNS, Columns(strPage));
            Assert.Contains("width: 870px", strPage);
            // Widget 15 (Calls by Status) groups query 1, all calls, by field 1, Status.
            Assert.Contains("dashShow('15', 'GetCountGroupBy', { ProjectName: DashProject, QueryID: '1', GroupByFieldID: '1' }", strPage);
            Assert.Equal(DEFAULT_COLUMNS, Columns(m_objClient.Page("DashBoard.aspx")));
        }

        [Fact]
        public void DashBoard_BadSignatureOrNoSession_IsAnError()
        {
            // With a bad signature the page fails and draws no layout.
            Assert.Equal(HttpStatusCode.InternalServerError, m_objClient.Get("DashBoard.aspx?UN=jsmith&SG=0000000000"));
            Assert.DoesNotContain("column1", m_objClient.LastBody);
            Assert.Equal(HttpStatusCode.InternalServerError, m_objClient.Get("DashBoard.aspx"));
            // A failed sign-in leaves no session behind.
            Assert.Equal("false", SessionExists(m_objClient));
        }

        [Fact]
        public void WidgetLibrary_ListsEveryWidget_AndItsAddAndRemoveChangeTheDashBoard()
        {
            SignIn(m_objClient);
            // Installed widgets offer Remove and the others Add; Open Calls is Required and offers
            // neither.
            Assert.Equal("Calls by Status:Remove, Closed Calls:Add, Open Calls:Required, Quick Links:Add, Top Categories:Remove", Library(m_objClient.Page("WidgetLibrary.aspx")));

            // as its buttons do: one widget at a time
            Assert.Equal(HttpStatusCode.OK, m_objClient.Post("Dashboard.asmx/UpdateWidgets", "AddWidgetIDs", "20", "RemoveWidgetIDs", ""));
            Assert.Equal(HttpStatusCode.OK, m_objClient.Post("Dashboard.asmx/UpdateWidgets", "AddWidgetIDs", "", "RemoveWidgetIDs", "15"));
            Assert.Equal(HttpStatusCode.OK, m_objClient.Post("Dashboard.asmx/UpdateWidgets", "AddWidgetIDs", "22", "RemoveWidgetIDs", ""));

            // Widget 20 went to the empty column3. After 15 is removed every column holds one
            // widget, so 22 joins column1.
            Assert.Equal("Open Calls, Quick Links | Top Categories | Closed Calls", Columns(m_objClient.Page("DashBoard.aspx")));
            Assert.Equal("Calls by Status:Add, Closed Calls:Remove, Open Calls:Required, Quick Links:Remove, Top Categories:Remove", Library(m_objClient.Page("WidgetLibrary.aspx")));
        }

        [Fact]
        public void UpdateWidgetLocations_MovesTheWidgetsOfThisUserOnly()
        {
            SignIn(m_objClient);

            Assert.Equal(HttpStatusCode.OK, m_objClient.Post("Dashboard.asmx/UpdateWidgetLocations", "SettingsString", "column1=&column2=17&column3=15,1"));

            string strPage = m_objClient.Page("DashBoard.aspx");
            // Widget 17 is Top Categories, 15 is Calls by Status and 1 is Open Calls; the empty
            // column1 narrows the page from the default 870px.
            Assert.Equal(" | Top Categories | Calls by Status, Open Calls", Columns(strPage));
            Assert.Contains("width: 740px", strPage);
            // A second client signed in as demo still gets the default layout, so jsmith's move
            // was saved for jsmith alone.
            using (DashClient objDemo = new DashClient(m_objSite))
            {
                Assert.Equal(HttpStatusCode.OK, objDemo.Post("MqCenSession.asmx/OpenDebugSession"));
                Assert.Equal(DEFAULT_COLUMNS, Columns(objDemo.Page("DashBoard.aspx")));
            }
        }
        #endregion

        #region "   Dashboard.asmx data    "
        [Fact]
        public void DataMethods_CountAndGroupTheRecordsOfASavedQuery_NewRecordsIncluded()
        {
            SignIn(m_objClient);
            // Adds two closed Hardware calls, making twelve. The finally block deletes them so
            // that the other tests see the ten census calls.
            m_objSite.Execute("Project1.db", "INSERT INTO [tblDts] VALUES (11, 'Disk full', 'Closed', 'Hardware', 'Normal'), (12, 'Broken keyboard', 'Closed', 'Hardware', 'Urgent')");
            try
            {
                // The three census closed calls plus 11 and 12.
                Assert.Equal("5", Data("GetCount", "ProjectName", "Help Desk", "QueryID", "3").Value);
                Assert.Equal("4 6 8 11 12", String.Join(" ", Data("GetData", "ProjectName", "Help Desk", "QueryID", "3").Elements("Record").Select(xRecord => xRecord.Element("nID").Value)));
                Assert.Equal("Closed 5, Open 5, Pending 2", Groups(Data("GetCountGroupBy", "ProjectName", "Help Desk", "QueryID", "1", "GroupByFieldID", "1")));
                // Hardware is 3 + 2 = 5, Access ties with Network and Software at 2, and Other is
                // 12 - 7 = 5.
                Assert.Equal("Hardware 5, Access 2, Other 5", Groups(Data("GetCountGroupByTop", "ProjectName", "Help Desk", "QueryID", "1", "GroupByFieldID", "2", "TopRecordsLimit", "2", "ShowOtherColumn", "true")));
                Assert.Equal("Hardware 5, Access 2", Groups(Data("GetCountGroupByTop", "ProjectName", "Help Desk", "QueryID", "1", "GroupByFieldID", "2", "TopRecordsLimit", "2", "ShowOtherColumn", "false")));
                XElement xPercentage = Data("GetPercentage", "TotalProjectName", "Help Desk", "TotalQueryID", "1", "SubsetProjectName", "Help Desk", "SubsetQueryID", "3");
                // 5 of 12 is 41.666…, written as 41.67.
                Assert.Equal("41.67 12 5", xPercentage.Value + " " + xPercentage.Attribute("Total").Value + " " + xPercentage.Attribute("Subset").Value);
            }
            finally
            {
                m_objSite.Execute("Project1.db", "DELETE FROM [tblDts] WHERE [nID]>10");
            }
        }

        [Fact]
        public void DataMethods_EmptyTotalIsZeroPercent_UnknownProviderQueryFieldOrNoSessionAreErrors()
        {
            SignIn(m_objClient);
            // Query 9 matches nothing, and 0 of 0 gives "0" rather than an error.
            Assert.Equal("0", Data("GetPercentage", "TotalProjectName", "Help Desk", "TotalQueryID", "9", "SubsetProjectName", "Help Desk", "SubsetQueryID", "9").Value);

            Assert.Equal(HttpStatusCode.InternalServerError, m_objClient.Post("Dashboard.asmx/GetCount", "Provider", "Elsewhere", "ProjectName", "Help Desk", "QueryID", "2"));
            // The error body names the unknown provider.
            Assert.Contains("Elsewhere", m_objClient.LastBody);
            Assert.Equal(HttpStatusCode.InternalServerError, m_objClient.Post("Dashboard.asmx/GetCount", "Provider", "Census", "ProjectName", "Help Desk", "QueryID", "99"));
            Assert.Equal(HttpStatusCode.InternalServerError, m_objClient.Post("Dashboard.asmx/GetCount", "Provider", "Census", "ProjectName", "Nowhere", "QueryID", "2"));
            Assert.Equal(HttpStatusCode.InternalServerError, m_objClient.Post("Dashboard.asmx/GetCountGroupBy", "Provider", "Census", "ProjectName", "Help Desk", "QueryID", "1", "GroupByFieldID", "99"));
            using (DashClient objStranger = new DashClient(m_objSite))
            {
                // A client that never signed in has no session.
                Assert.Equal(HttpStatusCode.InternalServerError, objStranger.Post("Dashboard.asmx/GetCount", "Provider", "Census", "ProjectName", "Help Desk", "QueryID", "2"));
            }
        }
        #endregion

        #region "   Session and redirect    "
        [Fact]
        public void MqCenSession_DebugSessionLastsPastCloseAllConnectionsUntilCloseSession()
        {
            Assert.Equal(HttpStatusCode.OK, m_objClient.Post("MqCenSession.asmx/OpenDebugSession"));
            Assert.Equal("true", SessionExists(m_objClient));

            Assert.Equal(HttpStatusCode.OK, m_objClient.Post("MqCenSession.asmx/CloseAllConnections"));
            Assert.Equal("true", SessionExists(m_objClient));
            // Query 2, the open calls, still answers after CloseAllConnections.
            Assert.Equal("5", Data("GetCount", "ProjectName", "Help Desk", "QueryID", "2").Value);

            Assert.Equal(HttpStatusCode.OK, m_objClient.Post("MqCenSession.asmx/CloseSession"));
            Assert.Equal("false", SessionExists(m_objClient));
            Assert.Equal(HttpStatusCode.InternalServerError, m_objClient.Post("Dashboard.asmx/GetCount", "Provider", "Census", "ProjectName", "Help Desk", "QueryID", "2"));
        }

        [Fact]
        public void MqCenSession_DebugSessionIsOnlyOpenedForABrowserOnThisServer()
        {
            // The request from another address is refused.
            Assert.Equal(500, m_objSite.FastCgiPost("MqCenSession.asmx/OpenDebugSession", "192.0.2.10"));
            Assert.Equal(200, m_objSite.FastCgiPost("MqCenSession.asmx/OpenDebugSession", "127.0.0.1"));
        }

        [Fact]
        public void KillSession_EndsTheSession()
        {
            SignIn(m_objClient);

            Assert.Contains("The dashboard session is closed.", m_objClient.Page("KillSession.aspx"));

            Assert.Equal("false", SessionExists(m_objClient));
            Assert.Equal(HttpStatusCode.InternalServerError, m_objClient.Get("DashBoard.aspx"));
        }

        [Fact]
        public void ViewRedirect_PermanentlyRedirectsAboveToTheViewsUrl_OrAboveWithoutAView()
        {
            SignIn(m_objClient);

            Assert.Equal("/CensusWeb/ViewList.aspx?View=3&qry=7", Redirect("viewredirect.aspx?ViewID=3&QueryID=7"));
            Assert.Equal("/CensusWeb/ViewList.aspx?View=3", Redirect("viewredirect.aspx?ViewID=3"));
            // A ViewID of 0 or an empty one redirects to "/" with no view.
            Assert.Equal("/", Redirect("viewredirect.aspx?ViewID=0"));
            Assert.Equal("/", Redirect("viewredirect.aspx?ViewID="));
        }
        #endregion

        #region "   Helpers    "
        private static string SignIn(DashClient objClient)
        {
            return objClient.Page("DashBoard.aspx?UN=jsmith&SG=" + SiteFixture.SIGNATURE);
        }

        private static string SessionExists(DashClient objClient)
        {
            Assert.Equal(HttpStatusCode.OK, objClient.Post("MqCenSession.asmx/DoesSessionExist"));
            return XElement.Parse(objClient.LastBody).Value;
        }

        private XElement Data(string strMethod, params string[] arrNameValues)
        {
            // Every data call goes to the Census provider ahead of its own parameters.
            Assert.Equal(HttpStatusCode.OK, m_objClient.Post("Dashboard.asmx/" + strMethod, new[] { "Provider", "Census" }.Concat(arrNameValues).ToArray()));
            return XElement.Parse(m_objClient.LastBody);
        }

        private string Redirect(string strPath)
        {
            Assert.Equal(HttpStatusCode.MovedPermanently, m_objClient.Get(strPath));
            return m_objClient.LastResponse.Headers.Location.OriginalString;
        }

        /// <summary>The widget titles of the dashboard's columns 1 | 2 | 3.</summary>
        private static string Columns(string strPage)
        {
            // Skip(1) drops the page before column1's div. An empty column yields an empty string,
            // which is why the default layout ends in " | ".
            return String.Join(" | ", Regex.Split(strPage, "<div id=\"column\\d\"").Skip(1).Select(strColumn => String.Join(", ", Regex.Matches(strColumn, "<h3>(.*?)</h3>").Cast<Match>().Select(m => m.Groups[1].Value))));
        }

        /// <summary>The library's widgets as Title:Status.</summary>
        private static string Library(string strPage)
        {
            // Singleline lets .*? run across the lines between a title and its status.
            return String.Join(", ", Regex.Matches(strPage, "<h3>(.*?)</h3>.*?data-status=\"(\\w+)\"", RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value + ":" + m.Groups[2].Value));
        }

        private static string Groups(XElement xGroups)
        {
            return String.Join(", ", xGroups.Elements("Group").Select(xGroup => xGroup.Attribute("Name").Value + " " + xGroup.Attribute("Count").Value));
        }
        #endregion
    }
}
