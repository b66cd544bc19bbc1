/*
 * Logs that it ran, then writes to the response the Windows account the process runs under, found
 * by translating the current identity's SID to an NTAccount name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MqUtilsNET;
using System.Security.Principal;
using System.Data.SqlClient;

namespace DashEndpoint
{
    public partial class WarmUp : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            MqUtilsNET.MqEventLog.LogError("WarmUp.aspx initiated");


            SecurityIdentifier sid = WindowsIdentity.GetCurrent().User;            
            string compnUser = sid.Translate(typeof(NTAccount)).Value;

            Response.Write("Dashboard running as " + compnUser);


        }



    }
}
