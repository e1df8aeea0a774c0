<%@ Page Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.LoginUI" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>BusMap - Đăng nhập</title></head>
<body>
<form id="form1" runat="server">
<input type="button" value="vv" onclick="document.getElementById('out').innerText = LoginUI.vv().value" />
<span id="out"></span>
</form>
</body>
</html>
