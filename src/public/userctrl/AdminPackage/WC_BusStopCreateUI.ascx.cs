/*
 * Code-behind for adding bus stops, either one at a time from the map through Ajax or in bulk by
 * uploading an Excel file. The upload is saved under App_Data, its path is kept in session, and
 * the browser is sent to the import preview page, which reads that path back. The three load
 * methods walk ProcessingBUSSTOPClass.bslist in the same order, so element i of each result
 * describes the same stop as long as the list is unchanged between calls.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.Generic;
using BusMapProject.BUS.BusinessLogic;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class WC_BusStopCreateUI : System.Web.UI.UserControl
    {
        //đường dẫn file excel vừa upload, riêng cho từng phiên làm việc
        public static string strPath
        {
            get { return (string)HttpContext.Current.Session["strPath"] ?? ""; }
            set { HttpContext.Current.Session["strPath"] = value; }
        }
        public static HttpCookie ck = new HttpCookie("path");

        protected FileUpload fuExcel;

        protected void Page_Load(object sender, EventArgs e)
        {
            Ajax.Utility.RegisterTypeForAjax(typeof(WC_BusStopCreateUI));
        }

        //Lưu file excel vào App_Data rồi mở trang xem trước
        protected void btnImport_Click(object sender, EventArgs e)
        {
            // The file keeps its uploaded name, so a second upload with the same name maps to the
            // same path.
            strPath = Server.MapPath("~/App_Data/" + fuExcel.FileName);
            fuExcel.SaveAs(strPath);
            Response.Redirect("DefaultA.aspx?viewtype=stopimport");
        }

        [Ajax.AjaxMethod]
        public Array loadAllBusStopInfo()
        {
            List<string> arr = new List<string>();
            foreach (DataTransferObject.BusStopDTO bsdto in BusinessLogic.ProcessingBUSSTOPClass.bslist)
            {
                arr.Add(bsdto.BusStopID);
            }
            return arr.ToArray();
        }

        [Ajax.AjaxMethod]
        public Array loadAllBusStopCoorX()
        {
            List<float> arr = new List<float>();
            foreach (DataTransferObject.BusStopDTO bsdto in BusinessLogic.ProcessingBUSSTOPClass.bslist)
            {
                arr.Add(bsdto.BusStopCoorX);
            }
            return arr.ToArray();
        }

        [Ajax.AjaxMethod]
        public Array loadAllBusStopCoorY()
        {
            List<float> arr = new List<float>();
            foreach (DataTransferObject.BusStopDTO bsdto in BusinessLogic.ProcessingBUSSTOPClass.bslist)
            {
                arr.Add(bsdto.BusStopCoorY);
            }
            return arr.ToArray();
        }

        [Ajax.AjaxMethod]
        public string AddNewBusStop(string id, string StrName, string coord)
        {
            // Coord is 'x,y' in invariant culture, so '106.66,10.76' gives x 106.66 and y 10.76
            // whatever the server locale.
            string[] coordins = coord.Split(',');
            float x = float.Parse(coordins[0], CultureInfo.InvariantCulture);
            float y = float.Parse(coordins[1], CultureInfo.InvariantCulture);
            DataTransferObject.BusStopDTO bslmodel = new DataTransferObject.BusStopDTO();
            bslmodel.BusStopID = id;
            bslmodel.BusStopName = StrName;
            bslmodel.BusStopCoorX = x;
            bslmodel.BusStopCoorY = y;
            return BusinessLogic.ProcessingBUSSTOPClass.addBStop(bslmodel);
        }
    }
}
