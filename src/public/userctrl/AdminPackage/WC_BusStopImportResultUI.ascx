<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusStopImportResultUI" %>
<span id="Label1" runat="server"></span>
<asp:Label ID="lb1" runat="server" />
<p>Mã trạm <input id="bsid" /> Tên trạm <input id="bsname" /> Toạ độ (x,y) <input id="coord" />
<input type="button" value="Thêm trạm" onclick="show(WC_BusStopImportResultUI.AddNewBusStop(v('bsid'), v('bsname'), v('coord')))" /></p>
<div id="table" runat="server"></div>
