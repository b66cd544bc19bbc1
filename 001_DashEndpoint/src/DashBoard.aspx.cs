/*
 * Builds the dashboard page from stored widget preferences. On the first request it may open a
 * session from the query string. It then reads the user's installed widgets and loads each one as
 * a user control into one of three column placeholders, in order of each widget's Position value.
 * The preference provider is chosen by parsing a configured name into the DashBoardProvider enum,
 * and an empty stored settings string is replaced by the configured default first. When the page
 * unloads it asks MqCenSession to close all connections.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using MqUtilsNET;
using System.Linq;


namespace DashEndpoint
{
    public partial class DashBoard : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Page.IsPostBack)
                {
                    // A session is opened only when both UN and SG are present; with either
                    // missing, the session step is skipped and DrawWidgets still runs.
                    if (Request.QueryString["UN"] != null && Request.QueryString["SG"] != null)
                    {
                        // The session needs to be opened to retrieve widget information from the session manager                    
                        MqCenSession mqSession = new DashEndpoint.MqCenSession();
                        mqSession.OpenSession(Request.QueryString["UN"].ToString(), Request.QueryString["SG"].ToString());
                    }
                


                    DrawWidgets();

                }
            }
            catch (Exception ex)
            {

                // The error is logged under a wrapping message, and a new wrapper of the same
                // exception is thrown, so callers find the original as InnerException.
                Exception eX = new Exception("DashBoard Page_Load exception", ex);
                MqUtilsNET.MqEventLog.LogError(eX);
                throw new Exception("DashBoard Page_Load exception", ex);
            }

        }

        public void DrawWidgets()
        {
            // Enum.Parse throws ArgumentException if the configured name is not a
            // DashBoardProvider member; the catch in Page_Load logs that and rethrows it.
            MqDashBoard.DashBoardProvider DashBoardProvider = (MqDashBoard.DashBoardProvider)Enum.Parse(typeof(MqDashBoard.DashBoardProvider), Properties.Settings.Default.DashBoardPreferencesProvider);
            MqDashBoard.IDashBoardPreferences prefProvider = MqDashBoard.DashBoardFactory.CreateDashBoardPreferences(DashBoardProvider);

            // Seeding happens before GetInstalledWidgets is called, so that call always runs after
            // some settings string has been stored.
            if (prefProvider.GetSettingsString() == "")
            {
                prefProvider.SetSettingsString(DashEndpoint.Properties.Settings.Default.DashBoardDefaultSettingsString);
            }

            XElement Widgets = prefProvider.GetInstalledWidgets();
            // The int cast throws if a UserWidget has no Position element or holds a non-integer.
            // Equal positions keep their document order because LINQ orderby is stable.
            var WidgetsOrderedByPositionAsc = from widget in Widgets.Descendants("UserWidget")
                                              
                                              orderby (int)widget.Element("Position")
                                                ascending
                                              select widget;

            foreach (var widget in WidgetsOrderedByPositionAsc)
            {
                string PagePath = widget.Element("Path").Value;

                // The bool cast reads XML boolean text such as true or false; a missing
                // TemplateWidget element makes the cast throw.
                if ((bool)widget.Element("TemplateWidget"))
                {
                    //Dynamic Widget

                    MqDashBoard.WidgetUserControl dynamicWidget = (MqDashBoard.WidgetUserControl)this.Page.LoadControl(PagePath);
                    // Template widgets get their ID, titles, query IDs, field and view values
                    // copied from the XML before the control is placed in a column.
                    dynamicWidget.WidgetID = widget.Element("ID").Value;
                    dynamicWidget.WidgetTitle = widget.Element("Title").Value;
                    dynamicWidget.WidgetSubTitle = widget.Element("SubTitle").Value;
                    dynamicWidget.WidgetQueryID = widget.Element("QueryID").Value;
                    dynamicWidget.WidgetSecondaryQueryID = widget.Element("SecondaryQueryID").Value;
                    dynamicWidget.WidgetFieldID = widget.Element("FieldID").Value;
                    dynamicWidget.WidgetViewID = widget.Element("ViewID").Value;

                    // Column goes through int.Parse, so non-numeric text throws; a number other
                    // than 1, 2 or 3 parses fine but is added to no placeholder.
                    AddWidgetUserControlToColumn(dynamicWidget, int.Parse(widget.Element("Column").Value));
                }
                else
                {
                    //Static widget user control
                    System.Web.UI.UserControl staticWidget = (System.Web.UI.UserControl)this.Page.LoadControl(PagePath);
                    AddUserControlToColumn(staticWidget, int.Parse(widget.Element("Column").Value));
                }

            }

        }

        /// <summary>
        /// Each if is tested separately; since Column holds one value, at most one placeholder
        /// receives the control, and 0 or 4 matches none.
        /// </summary>
        public void AddUserControlToColumn(System.Web.UI.UserControl userControl, int Column)
        {
            if (Column == 1)
                phColumn1.Controls.Add(userControl);
            if (Column == 2)
                phColumn2.Controls.Add(userControl);
            if (Column == 3)
                phColumn3.Controls.Add(userControl);
        }



        public void AddWidgetUserControlToColumn(MqDashBoard.WidgetUserControl userControl, int Column)
        {
            if (Column == 1)
                phColumn1.Controls.Add(userControl);
            if (Column == 2)
                phColumn2.Controls.Add(userControl);
            if (Column == 3)
                phColumn3.Controls.Add(userControl);
        }


        /// <summary>
        /// Adds a fixed amount per non-empty column: 500 for column 1 and 370 each for columns 2
        /// and 3. Widgets in columns 1 and 3 only give 870, and an empty page gives 0. It reads
        /// Controls.Count, so it reflects only what DrawWidgets has already added.
        /// </summary>
        public int GetContainerWidth()
        {
            int Width = 0;
     
            if(phColumn1.Controls.Count > 0)
                Width += 500;

            if(phColumn2.Controls.Count > 0)
                Width +=370;
            if(phColumn3.Controls.Count > 0)
                Width +=370;
            
            return Width;
        }

        /// <summary>
        /// base.OnUnload runs first, then connections are closed through a new MqCenSession
        /// instance.
        /// </summary>
        protected override void OnUnload(EventArgs e)
        {
            base.OnUnload(e);

            MqCenSession mqSession = new MqCenSession();
            mqSession.CloseAllConnections();

        }
    }
}
