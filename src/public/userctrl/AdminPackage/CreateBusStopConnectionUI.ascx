<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.WC_CreateBusStopConnectionUI" %>
<p><input type="button" value="Toạ độ X các trạm" onclick="show(WC_CreateBusStopConnectionUI.loadBusRoute_CoorX())" />
<input type="button" value="Toạ độ Y các trạm" onclick="show(WC_CreateBusStopConnectionUI.loadBusRoute_CoorY())" /></p>
<p>Mã trạm <input id="bsid" /> <input type="button" value="Load" onclick="show(WC_CreateBusStopConnectionUI.load(v('bsid')))" />
Thông tin (1-5) <input id="type" value="2" /> <input type="button" value="Xem" onclick="show(WC_CreateBusStopConnectionUI.LoadBusStopDetailType(v('type')))" /></p>
<p>Trạm đầu <input id="bs1" /> Trạm cuối <input id="bs2" /> Chiều dài <input id="leng" /> Các điểm (:x,y:x,y) <input id="coord" />
<input type="button" value="Thêm kết nối" onclick="show(WC_CreateBusStopConnectionUI.AddNewConnection(v('bs1'), v('bs2'), v('leng'), v('coord')))" /></p>
