<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusRouteViewDetailUI" %>
<%@ Import Namespace="BusMapProject.BUS.BusinessLogic" %>
<% BusMapProject.BUS.DataTransferObject.BusRouteDTO r = ProcessingROUTEClass.routedetail; %>
<h3>Tuyến <%= r.nRouteID %></h3>
<p>Số tuyến <input id="sotuyen" value="<%= r.nRoutenumber %>" /> Tên tuyến <input id="tentuyen" value="<%: r.strName %>" /></p>
<p>Loại hình <input id="loaihinh" value="<%: r.strOperationtype %>" /> Cự ly <input id="culy" value="<%: r.strLength %>" /></p>
<p>Số chuyến <input id="sochuyen" value="<%: r.strQuantity %>" /> Thời gian chuyến <input id="tgchuyen" value="<%: r.strDelaytime %>" /></p>
<p>Giãn cách <input id="giancach" value="<%: r.strTiming %>" /> Thời gian hoạt động <input id="thoigianhoatdong" value="<%: r.strOperationtime %>" /></p>
<p>Loại xe <input id="loaixe" value="<%: r.strVehicle %>" /> Đơn vị đảm nhận <input id="donvidamnhan" value="<%: r.strNote %>" /></p>
<p>Lượt đi <input id="luotdi" value="<%: r.strTurn1 %>" /> Lượt về <input id="luotve" value="<%: r.strTurn2 %>" /></p>
<input type="button" value="Lưu" onclick="show(WC_BusRouteViewDetailUI.EditRoute(v('sotuyen'), v('tentuyen'), v('loaihinh'), v('culy'), v('sochuyen'),
    v('tgchuyen'), v('giancach'), v('thoigianhoatdong'), v('loaixe'), v('donvidamnhan'), v('luotdi'), v('luotve')))" />
<input type="button" value="LoadMap" onclick="show(WC_BusRouteViewDetailUI.LoadMap())" />
<input type="button" value="LoadX" onclick="show(WC_BusRouteViewDetailUI.LoadX())" />
<input type="button" value="LoadY" onclick="show(WC_BusRouteViewDetailUI.LoadY())" />
