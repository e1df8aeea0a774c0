/*
 * Admin control for viewing and editing one bus route, exposing its methods to client script
 * through the Ajax library. EditRoute builds a route from form values plus the ID held in
 * ProcessingROUTEClass.routedetail, then saves it. The map methods read that same selection
 * through LoadPointOfRoute. ProcessingROUTEClass.Load must therefore have selected the route
 * first, and each map call rebuilds the whole point string from the data layer.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ajax;
using BusMapProject.BUS.DataTransferObject;
using BusMapProject.BUS.BusinessLogic;
using System.Collections.Generic;
using BusMapProject;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public partial class WC_BusRouteViewDetailUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registering the type makes the AjaxMethod-marked methods below callable from the
            // page's script.
            Utility.RegisterTypeForAjax(typeof(WC_BusRouteViewDetailUI));
        }
        [Ajax.AjaxMethod()]
        public string EditRoute(int sotuyen, string tentuyen, string loaihinh, string culy, string sochuyen, string tgchuyen, string giancach, string thoigianhoatdong, string loaixe, string donvidamnhan, string luotdi, string luotve)
        {
            BusRouteDTO route = new BusRouteDTO();
            route.nRouteID = ProcessingROUTEClass.routedetail.nRouteID;
            route.nRouteTypeID = 1;
            route.nRoutenumber = sotuyen;
            route.strLength = culy;
            route.strName = tentuyen;
            route.strOperationtype = loaihinh;
            route.strQuantity = sochuyen;
            route.strTiming = giancach;
            route.bStatus = true;
            route.strVehicle = loaixe;
            route.strOperationtime = thoigianhoatdong;
            route.strTurn1 = luotdi;
            route.strTurn2 = luotve;
            route.strDelaytime = tgchuyen;
            route.strNote = donvidamnhan;
            string[] t1 = luotdi.Split(':');
            for (int i = 1; i < t1.Length; i++)
            {
                BUSLineDTO l = new BUSLineDTO();
                l.LineID = int.Parse(t1[i]);
                route.line.Add(l);
            }
            // An empty return direction adds no lines. An empty outward string already adds none,
            // because splitting it yields a single skipped piece.
            if (luotve.Length != 0)
            {
                string[] t2 = luotve.Split(':');
                for (int i = 1; i < t2.Length; i++)
                {
                    BUSLineDTO l = new BUSLineDTO();
                    l.LineID = int.Parse(t2[i]);
                    route.line_t2.Add(l);
                }
            }
            int n = ProcessingROUTEClass.editRoute(route);
            if (n == 0) return "Đã chỉnh sửa tuyến xe thành công";
            return "Không rõ lỗi";
        }
        /// <summary>
        /// Drops the piece before the first ':' and rejoins the rest. Route strings start with ':',
        /// so the result matches LoadPointOfRoute's output, and a route with no lines gives "".
        /// </summary>
        [Ajax.AjaxMethod()]
        public string LoadMap()
        {
            string outputString = "";
            string strPointList = ProcessingROUTEClass.LoadPointOfRoute();
            string[] strArrSplit_PointID = strPointList.Split(':');
            for (int i = 1; i < strArrSplit_PointID.Length; i++)
            {
                outputString += ":" + strArrSplit_PointID[i];
            }
            return outputString;
        }

        /// <summary>
        /// Returns the x part of each point; LoadY does the same for y. Each call rebuilds the
        /// point string, so the two arrays line up only while routedetail stays unchanged between
        /// calls.
        /// </summary>
        [Ajax.AjaxMethod()]
        public System.Array LoadX()
        {
            List<string> xList = new List<string>();
            string strPointList = ProcessingROUTEClass.LoadPointOfRoute();
            string[] strArrSplit_PointID = strPointList.Split(':');
            for (int i = 1; i < strArrSplit_PointID.Length; i++)
            {
                string[] temp = strArrSplit_PointID[i].Split(',');
                xList.Add(temp[0]);
            }
            return xList.ToArray();
        }
        [Ajax.AjaxMethod()]
        public System.Array LoadY()
        {
            List<string> yList = new List<string>();
            string strPointList = ProcessingROUTEClass.LoadPointOfRoute();
            string[] strArrSplit_PointID = strPointList.Split(':');
            for (int i = 1; i < strArrSplit_PointID.Length; i++)
            {
                string[] temp = strArrSplit_PointID[i].Split(',');
                yList.Add(temp[1]);
            }
            return yList.ToArray();
        }
    }
}
