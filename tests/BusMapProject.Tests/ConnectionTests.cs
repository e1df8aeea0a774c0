/*
 * Exercises the stop-connection pages. A line from a stop to itself is refused. A line between two
 * stops is stored with its path points, read back field by field, edited under a culture with
 * comma decimals, and drawn. A second test runs the connection page's load step through reflection
 * and checks that the stop X and Y arrays it hands out line up.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BusMapProject.BUS.BusinessLogic;
using BusMapProject.BUS.GUI;
using BusMapProject.BUS.GUI.AdminPackage;
using Xunit;

namespace BusMapProject.Tests
{
    public class ConnectionTests : TestDb
    {
        WC_CreateBusStopConnectionUI create = new WC_CreateBusStopConnectionUI();

        [Fact]
        public void ConnectionIsCreatedOpenedForEditEditedAndDrawn()
        {
            new WC_BusStopCreateUI().AddNewBusStop("C1", "Trạm 1", "1,2");
            new WC_BusStopCreateUI().AddNewBusStop("C2", "Trạm 2", "3,4");
            // Source and target are the same stop, so the page answers "Fail" and no line is
            // added.
            Assert.Equal("Fail", create.AddNewConnection("C1", "C1", "5", ":1.5,2.5"));
            Assert.Equal("Đã thêm kết nối thành công", create.AddNewConnection("C1", "C2", "4.2", ":1.5,2.5:2,3"));
            // AddNewConnection returns only a message, so the new LineID is looked up in the
            // cached linelist by its source stop.
            int id = ProcessingROUTEClass.linelist.Find(l => l.sourceNode == "C1").LineID;

            WC_BusStopConnectionEditUI edit = new WC_BusStopConnectionEditUI();
            Assert.Equal("C2", edit.LoadLineContent(id, 2));
            Assert.Equal(":1.5,2.5:2,3", edit.LoadLineContent(id, 3));
            Assert.Equal("4.2", edit.LoadLineContent(id, 4));
            Assert.Equal(new[] { "1.5", "2" }, edit.LoadX());
            Assert.Equal(new[] { "2.5", "3" }, edit.LoadY());
            // The "4" matches C2's Y coordinate (C2 is at 3,4).
            Assert.Equal("4", edit.LoadCoor(4));

            //máy chủ dùng dấu phẩy thập phân: các điểm vẫn ghi và đọc dạng :x.x,y.y
            CultureInfo culture = CultureInfo.CurrentCulture;
            // vi-VN writes decimals with ','. The assertions check that points are still written
            // and read back as ":2.5,3.5".
            CultureInfo.CurrentCulture = new CultureInfo("vi-VN");
            try
            {
                Assert.Equal("Đã chỉnh sửa kết nối thành công", edit.EditConnection(id.ToString(), "C2", "C1", "3", ":2.5,3.5"));
                Assert.Equal("C2", edit.LoadLineContent(id, 1));
                Assert.Equal(":2.5,3.5", edit.LoadLineContent(id, 3));
                // The drawn string runs from the new source C2 (3,4) through the path point
                // (2.5,3.5) to the target C1 (1,2).
                Assert.Equal("3,4:2.5,3.5:1,2", ProcessingROUTEClass.DrawLine(id));
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void ConnectionPageHandsOnTheStopCoordinates()
        {
            new WC_BusStopCreateUI().AddNewBusStop("C3", "Trạm 3", "7.5,8.5");
            // Page_Load is non-public, so it is invoked through reflection with a null sender.
            typeof(WC_CreateBusStopConnectionUI).GetMethod("Page_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(create, new object[] { null, EventArgs.Empty });
            // C3 is found by its X value 7.5, and Y at the same index must be 8.5.
            int i = Array.IndexOf(create.loadBusRoute_CoorX().Cast<float>().ToArray(), 7.5f);
            Assert.Equal(8.5f, create.loadBusRoute_CoorY().GetValue(i));
        }
    }
}
