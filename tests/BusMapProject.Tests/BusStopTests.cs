/*
 * Drives the admin bus-stop pages against the shared test database: a stop is created, a second
 * stop with the same id is refused, and the stop's coordinates are found in the arrays the pages
 * hand out. The stop is then updated, locked and reopened. Coordinates go in as one "x,y" string.
 */
using System;
using BusMapProject.BUS.BusinessLogic;
using BusMapProject.BUS.GUI.AdminPackage;
using Xunit;

namespace BusMapProject.Tests
{
    public class BusStopTests : TestDb
    {
        WC_BusStopCreateUI create = new WC_BusStopCreateUI();
        WC_BusStopViewListUI list = new WC_BusStopViewListUI();

        [Fact]
        public void StopIsCreatedAndListedAndItsIdCannotBeTakenTwice()
        {
            Assert.Equal("Đã thêm trạm xe buýt thành công", create.AddNewBusStop("B1", "Bến Thành", "10.5,106.25"));
            Assert.Equal("Mã trạm B1 đã tồn tại", create.AddNewBusStop("B1", "Khác", "1,1"));
            // The test relies on the id array and the coordinate arrays sharing an index, so i
            // finds B1's X and Y.
            int i = Array.IndexOf(list.loadAllBusStopInfo(), "B1");
            Assert.Equal(10.5f, list.loadAllBusStopCoorX().GetValue(i));
            Assert.Equal(106.25f, create.loadAllBusStopCoorY().GetValue(i));
            list.load("B1");
            // Index 2 gives the loaded stop's name; below, 3 and 4 give X and Y, and 5 gives the
            // status.
            Assert.Equal("Bến Thành", list.LoadBusStopDetailType(2));
        }

        [Fact]
        public void StopDetailIsUpdatedLockedAndOpened()
        {
            create.AddNewBusStop("B2", "Chợ Lớn", "10.75,106.5");
            Assert.Equal("Đã cập nhật trạm xe buýt thành công", new WC_BusStopViewDetailUI().UpdateBusStop("B2", "Chợ Lớn mới", "11,107", 1));
            list.load("B2");
            Assert.Equal("Chợ Lớn mới", list.LoadBusStopDetailType(2));
            // "11,107" is split into X "11" and Y "107".
            Assert.Equal("11", list.LoadBusStopDetailType(3));
            Assert.Equal("107", list.LoadBusStopDetailType(4));
            list.UpdateBusStopStatus("B2", 0);
            // Checked in the cached bslist, which changeStatus reloads after writing.
            Assert.Equal(0, ProcessingBUSSTOPClass.bslist.Find(b => b.BusStopID == "B2").BusStopStatus);
            list.UpdateBusStopStatus("B2", 1);
            list.load("B2");
            Assert.Equal("1", list.LoadBusStopDetailType(5));
        }
    }
}
