/*
 * Login page code-behind that registers its own type with the Ajax library on every load, so that
 * client script can call its AjaxMethod members.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ajax;
using BusMapProject.BUS.BusinessLogic;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public partial class LoginUI : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Utility.RegisterTypeForAjax(typeof(LoginUI));
        }
        [AjaxMethod]
        public string vv()
        {
            // A constant result; no input or page state is read.
            return "12";
        }
    }
}
