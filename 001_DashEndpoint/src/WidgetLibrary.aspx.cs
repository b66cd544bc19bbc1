/*
 * Lists every widget in the available catalog with a button showing its state for the current
 * user. It reads the stored layout through the configured preferences provider to learn which
 * widgets are installed. It then adds buttonClass, buttonTitle, Status and buttonID elements to
 * each catalog UserWidget: Required when the widget is not optional, otherwise Remove if installed
 * and Add if not. The annotated XML is sorted by title into anonymous objects bound to the
 * repeater, and the page closes connections on unload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;



namespace DashEndpoint
{
    public partial class WidgetLibrary : System.Web.UI.Page
    {



        protected void Page_Load(object sender, EventArgs e)
        {
            // The catalog is built and bound only on the first request; postbacks neither rebuild
            // nor rebind it.
            if (!Page.IsPostBack)
            {
                MqDashBoard.DashBoardProvider DashBoardProvider = (MqDashBoard.DashBoardProvider)Enum.Parse(typeof(MqDashBoard.DashBoardProvider), Properties.Settings.Default.DashBoardPreferencesProvider);
                MqDashBoard.IDashBoardPreferences prefProvider = MqDashBoard.DashBoardFactory.CreateDashBoardPreferences(DashBoardProvider);
                MqDashBoard.DashBoardLayout bdLayout = new MqDashBoard.DashBoardLayout(prefProvider.GetSettingsString());


                List<MqDashBoard.InstalledWidget> installedWidgets = bdLayout.InstalledWidgets;

                XElement allAvailableWidgets = prefProvider.GetAvailableWidgets();

                foreach (XElement element in allAvailableWidgets.Descendants("UserWidget"))
                {
                    // int.Parse throws on a missing or non-numeric ID. The lookup matches it
                    // against InstalledWidget.WidgetID and yields null when the widget is not in
                    // the layout.
                    int iWidgetID =  int.Parse(element.Element("ID").Value);
                    MqDashBoard.InstalledWidget installedWidget = installedWidgets.FirstOrDefault(n => n.WidgetID == iWidgetID);
                    // bool.Parse accepts True or False in any letter case and throws on other text
                    // such as 1.
                    bool optional = bool.Parse(element.Element("Optional").Value);

                    // Required wins over installed: a non-optional widget gets the disabled button
                    // even if it is in the layout, and continue skips the install checks.
                    if (!optional)
                    {
                        element.Add(new XElement("buttonClass", "libWidgetButtonDisabled"));
                        element.Add(new XElement("buttonTitle", "Required"));
                        element.Add(new XElement("Status", "Required"));
                        // buttonID joins a fixed prefix and the ID, so ID 15 becomes
                        // ControlWidget15.
                        element.Add(new XElement("buttonID", "ControlWidget" + element.Element("ID").Value));
                        continue;
                    }


                    if (installedWidget != null)
                    {
                        element.Add(new XElement("buttonClass", "libWidgetButtonUninstall"));
                        element.Add(new XElement("buttonTitle", "Remove"));
                        element.Add(new XElement("Status", "Remove"));
                        element.Add(new XElement("buttonID", "ControlWidget" + element.Element("ID").Value));
                    }
                    else
                    {
                        element.Add(new XElement("buttonClass", "libWidgetButtonInstall"));
                        element.Add(new XElement("buttonTitle", "Add"));
                        element.Add(new XElement("Status", "Add"));
                        element.Add(new XElement("buttonID", "ControlWidget" + element.Element("ID").Value));
                    }
                }

                // Every UserWidget received all four added elements in the loop above, so those
                // reads cannot hit a missing element; Title, LibraryImage and Description must
                // still exist in the catalog.
                var ReptLibWidgets = from item in allAvailableWidgets.Descendants("UserWidget")
                                     orderby item.Element("Title").Value
                                     select new
                                     {
                                         Title = item.Element("Title").Value,
                                         LibraryImage = item.Element("LibraryImage").Value,
                                         Description = item.Element("Description").Value,
                                         buttonClass=item.Element("buttonClass").Value,
                                         buttonTitle=item.Element("buttonTitle").Value, 
                                         Status = item.Element("Status").Value,
                                         buttonID = item.Element("buttonID").Value
                                     };

                // ToList runs the query once, so the repeater binds to a materialized list.
                rptLibraryWidgets.DataSource = ReptLibWidgets.ToList();
                rptLibraryWidgets.DataBind();
            }
        }


        /// <summary>
        /// As on the dashboard page, connections are closed after each request once base unload has
        /// run.
        /// </summary>
        protected override void OnUnload(EventArgs e)
        {
            base.OnUnload(e);

            MqCenSession mqSession = new MqCenSession();
            mqSession.CloseAllConnections();

        }


    }
}
