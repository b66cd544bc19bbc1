namespace MqDashBoard
{
    /// <summary>
    /// A template widget: one user control for a kind of widget, set up by the dashboard page from
    /// the widget's catalogue entry.
    /// </summary>
    public class WidgetUserControl : System.Web.UI.UserControl
    {
        public string WidgetID { get; set; }

        public string WidgetTitle { get; set; }

        public string WidgetSubTitle { get; set; }

        public string WidgetQueryID { get; set; }

        public string WidgetSecondaryQueryID { get; set; }

        public string WidgetFieldID { get; set; }

        public string WidgetViewID { get; set; }
    }
}
