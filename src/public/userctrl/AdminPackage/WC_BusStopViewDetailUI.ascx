<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusStopViewDetailUI" %>
<%@ Import Namespace="BusMapProject.BUS.BusinessLogic" %>
<% BusMapProject.BUS.DataTransferObject.BusStopDTO bs = ProcessingBUSSTOPClass.detail; %>
<p>Mã trạm <input id="bsid" value="<%: bs.BusStopID %>" /> Tên trạm <input id="bsname" value="<%: bs.BusStopName %>" />
Toạ độ (x,y) <input id="coord" value="<%= bs.BusStopCoorX %>,<%= bs.BusStopCoorY %>" /> Tình trạng <input id="status" value="<%= bs.BusStopStatus %>" /></p>
<input type="button" value="Cập nhật" onclick="show(WC_BusStopViewDetailUI.UpdateBusStop(v('bsid'), v('bsname'), v('coord'), v('status')))" />
<input type="submit" value="Tải lại" />
