<%@ Control Language="C#" Inherits="BusMapProject.BUS.GUI.AdminPackage.WC_BusStopConnectionEditUI" %>
<script type="text/javascript">
    //đưa nội dung line (1: trạm đầu, 2: trạm cuối, 3: các điểm, 4: chiều dài) vào các ô
    function fnOpenLine() {
        for (var t = 1; t <= 4; t++) document.getElementById('line' + t).value = show(WC_BusStopConnectionEditUI.LoadLineContent(v('lineid'), t));
    }
</script>
<p>Mã line <input id="lineid" /> <input type="button" value="Mở" onclick="fnOpenLine()" /></p>
<p>Trạm đầu <input id="line1" /> Trạm cuối <input id="line2" /> Chiều dài <input id="line4" /> Các điểm (:x,y:x,y) <input id="line3" />
<input type="button" value="Lưu" onclick="show(WC_BusStopConnectionEditUI.EditConnection(v('lineid'), v('line1'), v('line2'), v('line4'), v('line3')))" /></p>
<p><input type="button" value="LoadX" onclick="show(WC_BusStopConnectionEditUI.LoadX())" />
<input type="button" value="LoadY" onclick="show(WC_BusStopConnectionEditUI.LoadY())" />
Toạ độ (1-4) <input id="t" value="1" /> <input type="button" value="LoadCoor" onclick="show(WC_BusStopConnectionEditUI.LoadCoor(v('t')))" /></p>
