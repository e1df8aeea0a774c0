/*
 * Code-behind for the admin screen that links two bus stops. Page_Load registers the class for
 * Ajax, after which browser script calls its methods directly. Stop details are shared through the
 * static ProcessingBUSSTOPClass.detail, so load must run before LoadBusStopDetailType reads a
 * field. AddNewConnection turns a length and a colon-separated point string into a BUSLineDTO and
 * hands it to ad_Processings.addLine, returning that call's result string to the page.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BusMapProject.BUS.BusinessLogic;

namespace BusMapProject.BUS.GUI
{
    public class WC_CreateBusStopConnectionUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string bpath = "";
            Ajax.Utility.RegisterTypeForAjax(typeof(WC_CreateBusStopConnectionUI));
            // The message string filled through ref is not used afterwards.
            BusinessLogic.FindBusPathBL.LoadAllBusStopBL(ref bpath);

        }

        [Ajax.AjaxMethod]
        public void load(string name)
        {
            BusinessLogic.ProcessingBUSSTOPClass.LoadBusStopDetail(name);
        }
        [Ajax.AjaxMethod]
        public string LoadBusStopDetailType(int type)
        {
            DataTransferObject.BusStopDTO bsdto = BusinessLogic.ProcessingBUSSTOPClass.detail;
            // Type codes are 1 ID, 2 name, 3 X, 4 Y and 5 status; any other code yields an empty
            // string.
            if (type == 1) { return bsdto.BusStopID; }
            else if (type == 2) { return bsdto.BusStopName; }
            else if (type == 3) { return bsdto.BusStopCoorX.ToString(); }
            else if (type == 4) { return bsdto.BusStopCoorY.ToString(); }
            else if (type == 5) { return bsdto.BusStopStatus.ToString(); }
            else { return ""; }
        }

        [Ajax.AjaxMethod]
        public string AddNewConnection(string bs1, string bs2, string leng, string coord)
        {
            double d;
            // Before any parsing, rejects a connection from a stop to itself and empty length or
            // coordinate text.
            if (!(bs1.Equals(bs2)) && coord.Length != 0 && leng.Length != 0) { }
            else { return "Fail"; }
            try { d = double.Parse(leng); }
            catch (FormatException e) { return "Fail"; }

            // Coord looks like ':x1,y1:x2,y2' and the first ':' segment is skipped, so
            // ':1.5,2.5:3.5,4.5' gives X [1.5, 3.5] and Y [2.5, 4.5].
            string[] arrCoord = coord.Split(':');
            List<string> lstCoord = new List<string>();
            foreach (string str in arrCoord) { lstCoord.Add(str); }
            List<string> listCoordX = new List<string>();
            List<string> listCoordY = new List<string>();
            for (int i = 1; i < lstCoord.Count; i++)
            {
                string[] arr2 = lstCoord[i].Split(',');
                listCoordX.Add(arr2[0]);
                listCoordY.Add(arr2[1]);
            }

            DataTransferObject.cPoint cp = new DataTransferObject.cPoint();
            int j = 0;
            foreach (string str in listCoordX)
            {
                cp.addPoint(float.Parse(listCoordX[j], CultureInfo.InvariantCulture), float.Parse(listCoordY[j], CultureInfo.InvariantCulture));
                j++;
            }

            DataTransferObject.BUSLineDTO bld = new DataTransferObject.BUSLineDTO(bs1, bs2, double.Parse(leng), cp);
            return BUS.BusinessLogic.ad_Processings.addLine(bld);

        }
        [Ajax.AjaxMethod]
        public Array loadBusRoute_CoorX()
        {
            return BusRouteBL.arrPointList_CoorX.ToArray();
        }

        [Ajax.AjaxMethod]
        public Array loadBusRoute_CoorY()
        {
            return BusRouteBL.arrPointList_CoorY.ToArray();
        }
    }
}
