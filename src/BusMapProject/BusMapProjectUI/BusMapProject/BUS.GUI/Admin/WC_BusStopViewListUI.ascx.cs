/*
 * Admin control for the bus stop list, exposing its methods to client script through the Ajax
 * library. Lookups read ProcessingBUSSTOPClass's shared state. IDs and x and y coordinates come
 * from bslist as three separate arrays in the same order. load fills the selected stop detail, and
 * LoadBusStopDetailType then returns it field by field.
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
using BusMapProject.BUS.BusinessLogic;
using BusMapProject.BUS.DataTransferObject;
using System.Collections.Generic;
using BusMapProject;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public partial class WC_BusStopViewListUI : System.Web.UI.UserControl
    {
        public void Page_Load(object sender, EventArgs e)
        {
            Utility.RegisterTypeForAjax(typeof(WC_BusStopViewListUI));
        }

        [Ajax.AjaxMethod()]
        public void UpdateBusStopStatus(string id, int iStatus) {
            ProcessingBUSSTOPClass.changeStatus(id, iStatus);
        }

        [Ajax.AjaxMethod()]
        public System.Array loadAllBusStopInfo() {
            List<string> busstoplist = new List<string>();
            foreach (BusStopDTO bs in ProcessingBUSSTOPClass.bslist)
            {
                busstoplist.Add(bs.BusStopID);
            }
            return busstoplist.ToArray();
        }


        [Ajax.AjaxMethod()]
        public System.Array loadAllBusStopCoorX()
        {
            List<float> busstoplist = new List<float>();
            foreach (BusStopDTO bs in ProcessingBUSSTOPClass.bslist)
            {
                busstoplist.Add(bs.BusStopCoorX);
            }
            return busstoplist.ToArray();
        }

        [Ajax.AjaxMethod()]
        public System.Array loadAllBusStopCoorY()
        {
            List<float> busstoplist = new List<float>();
            foreach (BusStopDTO bs in ProcessingBUSSTOPClass.bslist)
            {
                busstoplist.Add(bs.BusStopCoorY);
            }
            return busstoplist.ToArray();
        }

        [Ajax.AjaxMethod()]
        public string LoadBusStopByBRID(int n)
        {
            return ProcessingBUSSTOPClass.LoadBSbyBRID(n);
        }

        [Ajax.AjaxMethod()]
        public void load(string n) {
            ProcessingBUSSTOPClass.LoadBusStopDetail(n);
        }

        /// <summary>
        /// Returns one field of the stop last selected by load: 1 for the ID, 2 the name, 3 x, 4 y
        /// and 5 the status; any other type gives "". The coordinates use current-culture ToString,
        /// so their decimal mark follows the server culture, unlike the invariant formatting in the
        /// route code.
        /// </summary>
        [Ajax.AjaxMethod()]
        public string LoadBusStopDetailType(int type)
        {
            BusStopDTO bs = ProcessingBUSSTOPClass.detail;
            if (type == 1) return bs.BusStopID;
            if (type == 2) return bs.BusStopName;
            if (type == 3) return bs.BusStopCoorX.ToString();
            if (type == 4) return bs.BusStopCoorY.ToString();
            if (type == 5) return bs.BusStopStatus.ToString();
            return "";
        }

    }
}
