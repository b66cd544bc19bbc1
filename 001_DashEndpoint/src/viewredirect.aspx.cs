/*
 * Resolves the ViewID query value to a view URL through MqViewsManager on the active session,
 * appends QueryID URL-encoded as qry, and sends a permanent redirect one directory up.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MqUtilsNET;
using MqCenCore;


namespace DashEndpoint
{
    public partial class viewredirect : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string ViewID=Request.QueryString["ViewID"];

            string ViewURL = GetViewURL(ViewID);
            
            
            if (Request.QueryString["QueryID"] != null)
            {
                ViewURL = ViewURL + "&qry=" + HttpUtility.UrlEncode(Request.QueryString["QueryID"]);
            }


            Response.RedirectPermanent("../" + ViewURL);
        }

        private string GetViewURL(string ViewID)
        {
            MqCensusSessionCore mqSession = new MqCensusSessionCore();
            mqSession.UseActiveSession();

            MqViewsManager mqView = new MqViewsManager(mqSession);

            // A blank, non-numeric or zero ViewID gives an empty URL, so the redirect goes to ../
            // alone, or to ../&qry=... when QueryID is present.
            if (String.IsNullOrWhiteSpace(ViewID))
                return "";

            int viewId;
            if (!System.Int32.TryParse(ViewID, out viewId) || viewId == 0)
                return "";

            return mqView.GetViewURL(viewId);

        }
    }
}
