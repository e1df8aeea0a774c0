/*
 * Checks the Excel import preview for each user session. Each simulated user gets an HttpContext
 * with an in-process session. The preview page gets bare controls through reflection in place of
 * those its markup would create, and Page_Load runs while HttpContext.Current points at that user.
 * An uploaded two-column sheet shows as table cells and can be added. A fresh session with no
 * upload sees an empty table, and a sheet of another shape gives an error label.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BusMapProject.BUS.GUI.AdminPackage;
using Xunit;

namespace BusMapProject.Tests
{
    public class ImportTests : TestDb
    {
        //Một người dùng mới, với phiên làm việc của mình
        static HttpContext NewSession()
        {
            // The request and response carry no traffic; TextWriter.Null discards anything
            // written.
            HttpContext user = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            // Empty session id, no static objects, 20-minute timeout, marked new, cookie-based,
            // in-process, writable.
            SessionStateUtility.AddHttpSessionStateToContext(user, new HttpSessionStateContainer("", new SessionStateItemCollection(),
                null, 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            return user;
        }

        //Trang xem trước của người dùng sau khi upload file excel (null: chưa upload), như khi ASP.NET tạo các control của nó
        static WC_BusStopImportResultUI Preview(HttpContext user, string file)
        {
            WC_BusStopImportResultUI preview = new WC_BusStopImportResultUI();
            // table and lb1 are fields the page's markup would create; setting them gives
            // Page_Load controls to write into.
            typeof(WC_BusStopImportResultUI).GetField("table", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(preview, new HtmlGenericControl("div"));
            typeof(WC_BusStopImportResultUI).GetField("lb1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(preview, new Label());
            // Current is set only for this call and cleared in finally, so the next simulated user
            // never runs under this one's context.
            HttpContext.Current = user;
            try
            {
                // strPath is static, so with a null file it keeps the last uploaded path. The
                // fresh-session check below therefore shows the page does not show another user's
                // upload.
                if (file != null) WC_BusStopCreateUI.strPath = Path.GetFullPath(file);
                typeof(WC_BusStopImportResultUI).GetMethod("Page_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(preview, new object[] { null, EventArgs.Empty });
            }
            finally { HttpContext.Current = null; }
            return preview;
        }

        static string Get(WC_BusStopImportResultUI preview, string field)
        {
            object control = typeof(WC_BusStopImportResultUI).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
            // lb1 is a Label read through Text; table is a div read through InnerHtml.
            return control is Label ? ((Label)control).Text : ((HtmlGenericControl)control).InnerHtml;
        }

        [Fact]
        public void TwoColumnSheetIsPreviewedAndAnotherIsRefused()
        {
            //cookie tĩnh ck của trang upload đọc cấu hình web khi có context: tạo nó trước context giả, như trên site
            RuntimeHelpers.RunClassConstructor(typeof(WC_BusStopCreateUI).TypeHandle);
            // The same user is reused below for the rejected sheet.
            HttpContext user = NewSession();
            WC_BusStopImportResultUI preview = Preview(user, "stops.xlsx");
            Assert.Equal("", Get(preview, "lb1"));
            // The first data row's cells carry the ids tda1 and tdb1, holding the stop id and
            // name.
            Assert.Contains("id='tda1' >X02</td><td align=center id='tdb1' >Suối Tiên</td>", Get(preview, "table"));
            Assert.Contains("Đã thêm", preview.AddNewBusStop("X02", "Suối Tiên", "10.87,106.8"));

            // A new session that uploaded nothing gets an empty table even though the path still
            // names stops.xlsx.
            Assert.Equal("", Get(Preview(NewSession(), null), "table"));
            // The same user uploading stops3.xlsx gets the error label, while the valid sheet left
            // lb1 empty.
            Assert.Equal("Lỗi: File excel không hợp lệ", Get(Preview(user, "stops3.xlsx"), "lb1"));
        }
    }
}
