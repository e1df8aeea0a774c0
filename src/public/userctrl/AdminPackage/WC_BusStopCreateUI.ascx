<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusStopCreateUI" %>
<p><input type="button" value="Các trạm" onclick="show(WC_BusStopCreateUI.loadAllBusStopInfo())" />
<input type="button" value="Toạ độ X" onclick="show(WC_BusStopCreateUI.loadAllBusStopCoorX())" />
<input type="button" value="Toạ độ Y" onclick="show(WC_BusStopCreateUI.loadAllBusStopCoorY())" /></p>
<p>Mã trạm <input id="bsid" /> Tên trạm <input id="bsname" /> Toạ độ (x,y) <input id="coord" />
<input type="button" value="Thêm trạm" onclick="show(WC_BusStopCreateUI.AddNewBusStop(v('bsid'), v('bsname'), v('coord')))" /></p>
<p>File excel (mã trạm, tên trạm) <asp:FileUpload ID="fuExcel" runat="server" />
<asp:Button ID="btnImport" runat="server" Text="Nhập từ excel" OnClick="btnImport_Click" /></p>
