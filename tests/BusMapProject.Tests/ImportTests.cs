using System;
using System.IO;
using System.Reflection;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BusMapProject.BUS.GUI.AdminPackage;
using Xunit;

namespace BusMapProject.Tests
{
    public class ImportTests : TestDb
    {
        //Trang xem trước sau khi upload file excel, như khi ASP.NET tạo các control của nó
        static WC_BusStopImportResultUI Preview(string file)
        {
            WC_BusStopImportResultUI preview = new WC_BusStopImportResultUI();
            typeof(WC_BusStopImportResultUI).GetField("table", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(preview, new HtmlGenericControl("div"));
            typeof(WC_BusStopImportResultUI).GetField("lb1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(preview, new Label());
            WC_BusStopCreateUI.strPath = Path.GetFullPath(file);
            typeof(WC_BusStopImportResultUI).GetMethod("Page_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(preview, new object[] { null, EventArgs.Empty });
            return preview;
        }

        static string Get(WC_BusStopImportResultUI preview, string field)
        {
            object control = typeof(WC_BusStopImportResultUI).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
            return control is Label ? ((Label)control).Text : ((HtmlGenericControl)control).InnerHtml;
        }

        [Fact]
        public void TwoColumnSheetIsPreviewedAndAnotherIsRefused()
        {
            WC_BusStopImportResultUI preview = Preview("stops.xlsx");
            Assert.Equal("", Get(preview, "lb1"));
            Assert.Contains("id='tda1' >X02</td><td align=center id='tdb1' >Suối Tiên</td>", Get(preview, "table"));
            Assert.Contains("Đã thêm", preview.AddNewBusStop("X02", "Suối Tiên", "10.87,106.8"));

            Assert.Equal("Lỗi: File excel không hợp lệ", Get(Preview("stops3.xlsx"), "lb1"));
        }
    }
}
