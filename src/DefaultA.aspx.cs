/*
 * Admin page code-behind that picks what to show from the query string: the user control named by
 * viewtype, a search by route name, or the route table by default. It also exposes two Ajax
 * methods. One loads a route into ProcessingROUTEClass before the detail page opens, and the other
 * flips a route's open or locked status.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ajax;
using BusMapProject.BUS.BusinessLogic;
using BusMapProject.BUS.DataAccess;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class DefaultA : System.Web.UI.Page
    {
        //viewtype -> control được load
        public static Dictionary<string, string> views = new Dictionary<string, string>
        {
            { "routedetailed", "~/BusMapProject/BusMapProjectUI/BusMapProject/BUS.GUI/Admin/WC_BusRouteViewDetailUI.ascx" },
            { "routeedit", "~/public/userctrl/AdminPackage/WC_BusRouteEditUI.ascx" },
            { "stoplist", "~/BusMapProject/BusMapProjectUI/BusMapProject/BUS.GUI/Admin/WC_BusStopViewListUI.ascx" },
            { "stopcreate", "~/public/userctrl/AdminPackage/WC_BusStopCreateUI.ascx" },
            { "stopimport", "~/public/userctrl/AdminPackage/WC_BusStopImportResultUI.ascx" },
            { "stopdetail", "~/public/userctrl/AdminPackage/WC_BusStopViewDetailUI.ascx" },
            { "stopedit", "~/public/userctrl/AdminPackage/WC_BusStopEditUI.ascx" },
            { "stopsearch", "~/public/userctrl/AdminPackage/WC_BusStopSearchUI.ascx" },
            { "connection", "~/public/userctrl/AdminPackage/CreateBusStopConnectionUI.ascx" },
            { "connectionedit", "~/public/userctrl/AdminPackage/WC_BusStopConnectionEditUI.ascx" },
            { "userlog", "~/BusMapProject/BusMapProject/BUS.GUI/Admin/WC_UserLogUI.ascx" },
        };
        /// <summary>
        /// Container that receives the single control chosen in Page_Load.
        /// </summary>
        protected PlaceHolder view;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Registration lets client script call the [AjaxMethod] members of this page.
            Utility.RegisterTypeForAjax(typeof(DefaultA));
            string viewtype = Request["viewtype"];
            // Only keys found in views are loaded, so a missing or unknown viewtype falls through
            // to the name search or the route table.
            if (viewtype != null && views.ContainsKey(viewtype)) view.Controls.Add(LoadControl(views[viewtype]));
            else if (Request["name"] != null) view.Controls.Add(new LiteralControl(ProcessingROUTEClass.SearchByName(Request["name"])));
            else view.Controls.Add(new LiteralControl(ProcessingROUTEClass.LoadTable()));
        }

        //Chọn tuyến trước khi mở trang chi tiết
        [AjaxMethod]
        public void clickeditforroute(int id)
        {
            ProcessingROUTEClass.Load(id);
        }

        //Mở hoặc khoá tuyến, trả về tình trạng mới (true: mở)
        [AjaxMethod]
        public bool fnChangeBusRouteStatus(int title)
        {
            // Reads the current status from the database and negates it, so a locked route (false)
            // becomes true and is stored as 1.
            bool status = !new DA().LoadBusRByID(title).bStatus;
            ProcessingROUTEClass.changeStatus(title, status ? 1 : 0);
            return status;
        }
    }
}
