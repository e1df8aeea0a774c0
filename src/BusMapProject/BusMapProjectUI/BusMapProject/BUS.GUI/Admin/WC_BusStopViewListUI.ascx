<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusStopViewListUI" %>
<p><input type="button" value="Các trạm" onclick="show(WC_BusStopViewListUI.loadAllBusStopInfo())" />
<input type="button" value="Toạ độ X" onclick="show(WC_BusStopViewListUI.loadAllBusStopCoorX())" />
<input type="button" value="Toạ độ Y" onclick="show(WC_BusStopViewListUI.loadAllBusStopCoorY())" /></p>
<p>Mã trạm <input id="bsid" /> <input type="button" value="Load" onclick="show(WC_BusStopViewListUI.load(v('bsid')))" />
Thông tin (1-5) <input id="type" value="2" /> <input type="button" value="Xem" onclick="show(WC_BusStopViewListUI.LoadBusStopDetailType(v('type')))" />
Tình trạng (0: khoá, 1: mở) <input id="status" value="0" /> <input type="button" value="Khoá / Mở" onclick="show(WC_BusStopViewListUI.UpdateBusStopStatus(v('bsid'), v('status')))" /></p>
<p>Mã tuyến <input id="brid" /> <input type="button" value="Các trạm của tuyến" onclick="show(WC_BusStopViewListUI.LoadBusStopByBRID(v('brid')))" /></p>
