namespace DashEndpoint
{
    public partial class DashBoard
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.PlaceHolder phColumn1;

        protected global::System.Web.UI.WebControls.PlaceHolder phColumn2;

        protected global::System.Web.UI.WebControls.PlaceHolder phColumn3;
    }
}
