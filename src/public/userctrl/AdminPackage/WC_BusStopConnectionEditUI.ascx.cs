/*
 * Code-behind for editing an existing connection between two bus stops, exposed to browser script
 * through Ajax methods registered in Page_Load. EditConnection validates and parses the form data
 * as the create screen does, then sends a BUSLineDTO carrying the line ID to
 * ad_Processings.updateLine. The Load methods read static fields of ProcessingROUTEClass
 * (connectionpoint, bst1, bst2, lin), so every caller sees the same values. LoadLineContent calls
 * setlinecontent before reading them, which changes what LoadX, LoadY and LoadCoor return
 * afterwards.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Globalization;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class WC_BusStopConnectionEditUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Ajax.Utility.RegisterTypeForAjax(typeof(WC_BusStopConnectionEditUI));
        }

        [Ajax.AjaxMethod]
        public string EditConnection(string id, string bs1, string bs2, string leng,string coord)
        {
            double d;
            // Returns 'Fail BS1 = BS2' when both stops are the same, and also when the length or
            // the coordinates are empty.
            if (!(bs1.Equals(bs2)) && coord.Length != 0 && leng.Length != 0) { }
            else { return "Fail BS1 = BS2"; }
            // A non-numeric length returns 'Fail2'.
            try { d = double.Parse(leng); }
            catch (FormatException e) { return "Fail2"; }

            string[] arrCoord = coord.Split(':');
            List<string> lstCoord = new List<string>();
            foreach (string str in arrCoord) { lstCoord.Add(str); }
            List<string> listCoordX = new List<string>();
            List<string> listCoordY = new List<string>();
            
            // Index 0 is the text before the first ':' and is skipped; each later 'x,y' piece adds
            // one X and one Y.
            for (int i = 1; i < lstCoord.Count; i++)
            {
                string[] arr2 = lstCoord[i].Split(',');
                listCoordX.Add(arr2[0]);
                listCoordY.Add(arr2[1]);
            }

            cPoint cp = new cPoint();
            int j = 0;
            foreach (string str in listCoordX)
            {
                cp.addPoint(float.Parse(listCoordX[j], CultureInfo.InvariantCulture), float.Parse(listCoordY[j], CultureInfo.InvariantCulture));
                j++;
            }
            DataTransferObject.BUSLineDTO bld = new DataTransferObject.BUSLineDTO(bs1, bs2, double.Parse(leng), cp);

            // The ID is parsed only after the DTO is built, so a non-numeric id throws here
            // instead of returning a fail string.
            bld.LineID = int.Parse(id);
            return BusinessLogic.ad_Processings.updateLine(bld);

        }
        [Ajax.AjaxMethod]//Load tọa độ x cho load các điểm fix và vẽ line
        public Array LoadX()
        {
            //Load Tọa độ bản đồ
            string connection = BusinessLogic.ProcessingROUTEClass.connectionpoint;
            // Uses the same parsing as EditConnection: ':10.1,20.2:10.3,20.4' yields X values
            // '10.1' and '10.3', kept as strings.
            string[] arr1 = connection.Split(':');
            List<string> listcoord = new List<string>();
            foreach (string str in arr1) { listcoord.Add(str); }
            List<string> listCoordX = new List<string>();
            List<string> listCoordY = new List<string>();
            for (int i = 1; i < listcoord.Count; i++)
            {
                string[] arr2 = listcoord[i].Split(',');
                listCoordX.Add(arr2[0]);
                listCoordY.Add(arr2[1]);
            }
            return listCoordX.ToArray();//trả về tọa độ x của các đỉnh nối
        }
        [Ajax.AjaxMethod]
        public Array LoadY()
        {
            // Repeats the parse in LoadX but returns the Y half, so the two arrays match index by
            // index.
            string connection = BusinessLogic.ProcessingROUTEClass.connectionpoint;
            string[] arr1 = connection.Split(':');
            List<string> listcoord = new List<string>();
            foreach (string str in arr1) { listcoord.Add(str); }
            List<string> listCoordX = new List<string>();
            List<string> listCoordY = new List<string>();
            for (int i = 1; i < listcoord.Count; i++)
            {
                string[] arr2 = listcoord[i].Split(',');
                listCoordX.Add(arr2[0]);
                listCoordY.Add(arr2[1]);
            }
            return listCoordY.ToArray();//trả về tọa độ y của các đỉnh nối
        }
        [Ajax.AjaxMethod]//LoadCoor 4 điểm cuối cùng
        public string LoadCoor(int t)
        {
            // Codes 1 and 2 give the first stop's X and Y and 3 gives the second stop's X; every
            // other value falls through to the second stop's Y.
            if (t == 1) { return BusinessLogic.ProcessingROUTEClass.bst1.BusStopCoorX.ToString(); }
            else if (t == 2) { return BusinessLogic.ProcessingROUTEClass.bst1.BusStopCoorY.ToString(); }
            else if (t == 3) { return BusinessLogic.ProcessingROUTEClass.bst2.BusStopCoorX.ToString(); }
            else { return BusinessLogic.ProcessingROUTEClass.bst2.BusStopCoorY.ToString(); }
        }
        [Ajax.AjaxMethod]//Dùng khi thao tác trên Node
        public string LoadLineContent(int id, int t)
        {
            // Codes 1 to 4 return the first stop ID, the second stop ID, the raw connection point
            // string and the length; others return an empty string.
            BusinessLogic.ProcessingROUTEClass.setlinecontent(id);
            if (t == 1) { return BusinessLogic.ProcessingROUTEClass.bst1.BusStopID; }
            else if (t == 2) { return BusinessLogic.ProcessingROUTEClass.bst2.BusStopID; }
            else if (t == 3) { return BusinessLogic.ProcessingROUTEClass.connectionpoint; }
            else if (t == 4) { return BusinessLogic.ProcessingROUTEClass.lin.nLength.ToString(); }
            else { return ""; }
        }
    }
}
