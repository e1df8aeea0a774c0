/*
 * Shows a preview of bus stops read from the uploaded Excel file and lets the page add them one by
 * one. On each load it reads the session path set by the upload screen, opens Sheet1 through OLE
 * DB and writes an HTML table of ID and name rows, each with a radio button. The static
 * bImportSuccessful flag records whether the last preview worked; because it is static, it holds
 * one value for the whole application, not one per user. AddNewBusStop parses an 'x,y' coordinate
 * string and passes the new stop to ProcessingBUSSTOPClass.addBStop.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class WC_BusStopImportResultUI : System.Web.UI.UserControl
    {
        protected HtmlGenericControl Label1;
        protected HtmlGenericControl table;
        protected Label lb1;

        DataTable dt = new DataTable();
        public static bool bImportSuccessful = false;

        //hàm dùng để đưa các dữ liệu xuống Grid xem trước
        private void ExportToGrid(string path)
        {
            //xác định loại file excel là gì
            OleDbConnection Econ = null;
            DataSet ds = null;
            OleDbDataAdapter oda = null;
            // Takes the second-to-last character of the path: 'a.xls' gives 'l' and picks the Jet
            // provider, while 'a.xlsx' gives 's' and picks ACE.
            string extension = path.Substring(path.Length - 2, 1);
            if (extension == "l")//file excel 2003
            {

                Econ = new OleDbConnection
                        ("provider=Microsoft.Jet.OLEDB.4.0; Data Source='"
                        + path + "';Extended Properties=Excel 8.0;");
            }
            else//file excel 2007: xlsx
            {
                Econ = new OleDbConnection
                   ("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='"
                    + path + "';Extended Properties=Excel 12.0;");
            }
            // Reads every row of the sheet named Sheet1; a workbook without that sheet makes Fill
            // throw, which is caught below.
            oda = new OleDbDataAdapter("select * from [Sheet1$]", Econ);
            ds = new DataSet();
            try
            {
                //Thực thi
                oda.Fill(ds, "[Sheet1$]");
            }
            catch (Exception ex)
            {
                bImportSuccessful = false;
                // The exception text is shown in lb1 in place of the table.
                lb1.Text = ex.Message;
            }
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                Econ.Close();

                if (dt.Rows.Count <= 0)
                    return;
                else
                {
                    // Only a two-column sheet is accepted, with column 0 as the stop ID and column
                    // 1 as the name.
                    if (dt.Columns.Count == 2)
                    {
                        // The hidden BusStopIndex input carries the row count to page script;
                        // cells get ids radN, tdaN and tdbN by row index N, and each radio button
                        // calls fnBusStopBinding with its own id.
                        table.InnerHtml = "<input type='hidden' id='BusStopIndex' value=" + dt.Rows.Count + " /><table border='1' width='300' align=left class='dstram'>" + '\n';
                        table.InnerHtml = table.InnerHtml + "<tr><td width='19'></td><td width='25' align=center><b>STT</b></td><td width='69' align=center><b>Mã Trạm</b></td><td width='187' align=center><b>Tên trạm</b></td></tr>" + '\n';
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            table.InnerHtml = table.InnerHtml + "<tr><td><input onclick='fnBusStopBinding(this.id)' type='radio' id='rad" + i + "' value='' name='group1' align=center></td>" +
                            "<td align=center>" + (i + 1) + "</td><td align=center id='tda" + i + "' >" + dt.Rows[i][0].ToString() + "</td><td align=center id='tdb" + i + "' >" +
                            dt.Rows[i][1].ToString() + "</td><tr>";
                        }

                        table.InnerHtml = table.InnerHtml + "</table>";
                        bImportSuccessful = true;
                        lb1.Text = "";
                    }
                    else
                    {
                        lb1.Text = "Lỗi: File excel không hợp lệ";
                        bImportSuccessful = false;
                    }
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Ajax.Utility.RegisterTypeForAjax(typeof(WC_BusStopImportResultUI));
            // Nothing is previewed until the upload screen has stored a path in the session.
            if (WC_BusStopCreateUI.strPath != "") ExportToGrid(WC_BusStopCreateUI.strPath);
        }

        [Ajax.AjaxMethod]
        public string AddNewBusStop(string id, string StrName, string coord)
        {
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
    }//end WC_BusStopImportResultUI
}//end BusMapProject.BUS.GUI.AdminPackage
