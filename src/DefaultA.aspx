<%@ Page Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.DefaultA" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>BusMap - Quản trị</title>
<script type="text/javascript">
    function v(id) { return document.getElementById(id).value; }
    //hiện kết quả của một phương thức Ajax
    function show(r) {
        document.getElementById('out').innerText = r.error ? 'Lỗi: ' + r.error : typeof r.value == 'string' ? r.value : JSON.stringify(r.value);
        return r.value;
    }
    function clickeditforroute(id) { show(DefaultA.clickeditforroute(id)); }
    function fnChangeBusRouteStatus(title, id) {
        document.getElementById(id).innerHTML = show(DefaultA.fnChangeBusRouteStatus(title))
            ? "<span style='color:green; font-weight:bold'>Mở </span><img src=/Images/1349458781_tick.png />"
            : "<span style='color:red; font-weight:bold'>Khóa </span><img src=/Images/1356525985_lock.png />";
    }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="DefaultA.aspx">Tuyến xe</a>
<% foreach (string name in views.Keys) { %> | <a href="DefaultA.aspx?viewtype=<%= name %>"><%= name %></a><% } %>
| <a href="BusMapProject/BusMapProjectUI/BusMapProject/pages/Admin/LoginUI.aspx">Đăng nhập</a></p>
<p>Tìm tuyến <input id="name" /> <input type="button" value="Tìm" onclick="location = 'DefaultA.aspx?name=' + encodeURIComponent(v('name'))" /></p>
<asp:PlaceHolder ID="view" runat="server" />
<pre id="out"></pre>
</form>
</body>
</html>
