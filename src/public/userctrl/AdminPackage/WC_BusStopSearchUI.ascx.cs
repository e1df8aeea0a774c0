/*
 * Code-behind for the bus stop search user control; Page_Load is empty, so it has no server-side
 * behaviour.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class WC_BusStopSearchUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

       
    }
}
