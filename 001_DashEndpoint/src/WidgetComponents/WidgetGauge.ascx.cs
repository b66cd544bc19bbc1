/*
 * Code-behind with an empty Page_Load deriving from WidgetUserControl; behavior comes from markup
 * and the base class, whose Widget properties DrawWidgets fills for template widgets.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MqDashBoard;
using MqUtilsNET;
using Microsoft.VisualBasic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Xsl;
using MqCenCore;
using System.Xml.XPath;

namespace DashEndpoint.WidgetComponents
{
    public partial class WidgetGauge : MqDashBoard.WidgetUserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
