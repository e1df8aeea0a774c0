/*
 * Checks walking routes from one stop. UpdateVirtualRouteBL, given W1's row, gathers nearby stops
 * that share a line with W1 in either direction. CreateWalkingRouteBL then stores a WalkingRoute
 * row only for the shorter pair of values. A second test shows that a coordinate that cannot be
 * parsed gives an empty table and puts the exception message in the log.
 */
using System.Data;
using BusMapProject.BUS.BusinessLogic;
using BusMapProject.BUS.DataAccess;
using BusMapProject.BUS.DataTransferObject;
using BusMapProject.BUS.GUI;
using BusMapProject.BUS.GUI.AdminPackage;
using Xunit;

namespace BusMapProject.Tests
{
    public class WalkingRouteTests : TestDb
    {
        [Fact]
        public void NearbyJoinedStopsGetAWalkingRouteOnlyUnderFifteenMinutes()
        {
            WC_BusStopCreateUI stops = new WC_BusStopCreateUI();
            stops.AddNewBusStop("W1", "Gốc", "20,20");
            // Stops W2 to W5 lie about 0.0014, 0.004, 0.002 and 0.01 degrees from W1.
            stops.AddNewBusStop("W2", "Gần, có line", "20.001,20.001");
            stops.AddNewBusStop("W3", "Gần, có line", "20,20.004");
            stops.AddNewBusStop("W4", "Gần, không line", "20.002,20");
            stops.AddNewBusStop("W5", "Xa, có line", "20.01,20");
            WC_CreateBusStopConnectionUI connection = new WC_CreateBusStopConnectionUI();
            connection.AddNewConnection("W1", "W2", "1", ":20,20");
            // This line runs from W3 to W1; CheckBusStopInLineDA matches either direction, so W3
            // still counts.
            connection.AddNewConnection("W3", "W1", "1", ":20,20");
            connection.AddNewConnection("W1", "W5", "1", ":20,20");

            string log = "";
            UpdateMapBL.UpdateVirtualRouteBL(ref log, DA.Query("SELECT * FROM BusStop WHERE BusStopID='W1'").Rows[0]);
            // W4 is near but has no line, and W5 is joined to W1 but too far away.
            Assert.Equal(new object[] { "W2", "W3" }, UpdateMapBL.arrVirtualRoute_BSEnd.ToArray());
            UpdateMapBL.CreateWalkingRouteBL("150", "120");
            UpdateMapBL.CreateWalkingRouteBL("1300", "960");
            // Only one row results, W1 to W2 with "150"; the call with "1300" and "960" stores
            // nothing.
            DataTable walks = DA.Query("SELECT * FROM WalkingRoute");
            Assert.Equal(new object[] { "W1", "W2", "150" }, ((DataRow)Assert.Single(walks.Rows)).ItemArray);
            Assert.Equal("", log);
        }

        [Fact]
        public void BoundaryFailureGoesIntoTheLog()
        {
            string log = "";
            // "x" cannot be parsed, so double.Parse throws inside ViewBusStopInBoundaryDA. The
            // catch writes the message to the log and returns an empty DataTable.
            UpdateMapDTO bad = new UpdateMapDTO { BusStopCoorX = "x", BusStopCoorY = "1", Radius = "0.005" };
            Assert.Equal(0, UpdateMapBL.ViewBusStopInBoundaryBL(ref log, bad).Rows.Count);
            Assert.NotEqual("", log);
        }
    }
}
