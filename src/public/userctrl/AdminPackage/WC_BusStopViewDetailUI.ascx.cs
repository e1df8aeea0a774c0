/*
 * Code-behind for a bus stop detail view: on postback it reloads the current stop's details, and
 * its Ajax method saves edits through ProcessingBUSSTOPClass.UpdateBusStop.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class WC_BusStopViewDetailUI : System.Web.UI.UserControl
    {        
        protected void Page_Load(object sender, EventArgs e)
        {
            Ajax.Utility.RegisterTypeForAjax(typeof(WC_BusStopViewDetailUI));
            if(this.Page.IsPostBack)
            {
                // Reloads using the ID already held in the static detail, which refreshes the same
                // stop rather than choosing a new one.
                BusinessLogic.ProcessingBUSSTOPClass.LoadBusStopDetail(BusinessLogic.ProcessingBUSSTOPClass.detail.BusStopID);
            }
        }

        [Ajax.AjaxMethod]
        public string UpdateBusStop(string id, string StrName, string coord, int iStatus)
        {
            // Expects 'x,y' in invariant culture; the status is passed through as given.
            string[] coordins = coord.Split(',');
            float x = float.Parse(coordins[0], CultureInfo.InvariantCulture);
            float y = float.Parse(coordins[1], CultureInfo.InvariantCulture);
            DataTransferObject.BusStopDTO bslmodel = new DataTransferObject.BusStopDTO();
            bslmodel.BusStopID = id;
            bslmodel.BusStopName = StrName;
            bslmodel.BusStopCoorX = x;
            bslmodel.BusStopCoorY = y;
            bslmodel.BusStopStatus = iStatus;
            return BusinessLogic.ProcessingBUSSTOPClass.UpdateBusStop(bslmodel);
        }
    }
}
