<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusStopImportResultUI" %>
<script type="text/javascript">
    //đưa mã và tên trạm của dòng được chọn vào các ô
    function fnBusStopBinding(id) {
        var i = id.substring(3);
        document.getElementById('bsid').value = document.getElementById('tda' + i).innerText;
        document.getElementById('bsname').value = document.getElementById('tdb' + i).innerText;
    }
</script>
<span id="Label1" runat="server"></span>
<asp:Label ID="lb1" runat="server" />
<p>Mã trạm <input id="bsid" /> Tên trạm <input id="bsname" /> Toạ độ (x,y) <input id="coord" />
<input type="button" value="Thêm trạm" onclick="show(WC_BusStopImportResultUI.AddNewBusStop(v('bsid'), v('bsname'), v('coord')))" /></p>
<div id="table" runat="server"></div>
