/*
 * Covers bus routes end to end. Routes are added with a unique number, then listed and searched as
 * HTML with names escaped. A route is built over two chained lines, and its map points, stops and
 * edited fields are read back. A route's status is toggled through the page method that its table
 * row's link calls.
 */
using BusMapProject.BUS.BusinessLogic;
using BusMapProject.BUS.DataTransferObject;
using BusMapProject.BUS.GUI;
using BusMapProject.BUS.GUI.AdminPackage;
using Xunit;

namespace BusMapProject.Tests
{
    public class RouteTests : TestDb
    {
        /// <summary>
        /// Fills only number, name, status and outbound trip; the return trip "" gives an empty
        /// line list. addRoute returns 0 on success, and the new id is read from the cached
        /// busroutelist by route number.
        /// </summary>
        static int AddRoute(int number, string name, string turn1)
        {
            BusRouteDTO route = new BusRouteDTO();
            route.nRoutenumber = number;
            route.strName = name;
            route.bStatus = true;
            route.strTurn1 = turn1;
            route.strTurn2 = "";
            Assert.Equal(0, ProcessingROUTEClass.addRoute(route));
            return ProcessingROUTEClass.busroutelist.Find(r => r.nRoutenumber == number).nRouteID;
        }

        [Fact]
        public void RouteIsAddedListedAndSearchedAndItsNumberCannotBeTakenTwice()
        {
            AddRoute(50, "Bến xe <Chợ Lớn>", "");
            // Route number 50 is already taken, so addRoute returns 1.
            Assert.Equal(1, ProcessingROUTEClass.addRoute(new BusRouteDTO { nRoutenumber = 50 }));
            // '<' and '>' in the name are escaped in the table HTML, while LoadListRouteName below
            // gives the name raw.
            Assert.Contains(">Bến xe &lt;Chợ Lớn&gt;</td>", ProcessingROUTEClass.LoadTable());
            Assert.Contains(">Bến xe &lt;Chợ Lớn&gt;</td>", ProcessingROUTEClass.SearchByName("Chợ Lớn"));
            // A search with no match produces no data row cell.
            Assert.DoesNotContain("<td style=color:#333>", ProcessingROUTEClass.SearchByName("Không có"));
            Assert.Contains("Bến xe <Chợ Lớn>", ProcessingROUTEClass.LoadListRouteName());
        }

        [Fact]
        public void RouteIsSelectedDrawnEditedAndItsStopsListed()
        {
            WC_BusStopCreateUI stops = new WC_BusStopCreateUI();
            stops.AddNewBusStop("R1", "Trạm R1", "1,2");
            stops.AddNewBusStop("R2", "Trạm R2", "3,4");
            stops.AddNewBusStop("R3", "Trạm R3", "5,6");
            WC_CreateBusStopConnectionUI connection = new WC_CreateBusStopConnectionUI();
            connection.AddNewConnection("R1", "R2", "1", ":2,3");
            connection.AddNewConnection("R2", "R3", "1", ":4,5");
            int l1 = ProcessingROUTEClass.linelist.Find(l => l.sourceNode == "R1").LineID;
            int l2 = ProcessingROUTEClass.linelist.Find(l => l.sourceNode == "R2").LineID;
            // The outbound trip ":l1:l2" chains R1→R2→R3.
            int id = AddRoute(60, "Tuyến 60", ":" + l1 + ":" + l2);

            ProcessingROUTEClass.Load(id);
            WC_BusRouteViewDetailUI detail = new WC_BusRouteViewDetailUI();
            // The values come from R1, the two path points (2,3) and (4,5), then R3. R2, where the
            // two lines meet, does not appear.
            Assert.Equal(new[] { "1", "2", "4", "5" }, detail.LoadX());
            Assert.Equal(new[] { "2", "3", "5", "6" }, detail.LoadY());
            Assert.Equal(":R1:R2:R3", new WC_BusStopViewListUI().LoadBusStopByBRID(id));

            // The edit splits the lines: ":l1" becomes the outbound trip and ":l2" the return
            // trip.
            Assert.Equal("Đã chỉnh sửa tuyến xe thành công", detail.EditRoute(61, "Tuyến 61", "Phổ thông", "12 km", "100", "15 phút",
                "10 phút", "5h - 21h", "Xe 40 chỗ", "Công ty", ":" + l1, ":" + l2));
            // routedetail reflects the edit only after Load runs again.
            ProcessingROUTEClass.Load(id);
            Assert.Equal(61, ProcessingROUTEClass.routedetail.nRoutenumber);
            Assert.Equal("Xe 40 chỗ", ProcessingROUTEClass.routedetail.strVehicle);
            Assert.Equal(l2, Assert.Single(ProcessingROUTEClass.routedetail.line_t2).LineID);
            // The outbound trip now holds only l1: R1 (1,2), path point (2,3), R2 (3,4).
            Assert.Equal(":1,2:2,3:3,4", detail.LoadMap());
        }

        [Fact]
        public void RouteIsLockedAndOpenedFromTheTableRowItsLinkNames()
        {
            int id = AddRoute(70, "Tuyến 70", "");
            AddRoute(71, "Tuyến 71", "");
            DefaultA page = new DefaultA();
            // The route was added with status true; the first toggle returns false and the row
            // link shows red, and the second toggle returns true and shows green.
            Assert.False(page.fnChangeBusRouteStatus(id));
            Assert.Contains("id='status" + id + "' onclick='fnChangeBusRouteStatus(this.title,this.id)' title='" + id + "'><span style='color:red",
                ProcessingROUTEClass.SearchByName("Tuyến 7"));
            Assert.True(page.fnChangeBusRouteStatus(id));
            Assert.Contains("id='status" + id + "' onclick='fnChangeBusRouteStatus(this.title,this.id)' title='" + id + "'><span style='color:green",
                ProcessingROUTEClass.SearchByName("Tuyến 7"));
        }
    }
}
