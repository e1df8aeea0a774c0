INSERT INTO BusStop VALUES ('BS01', 'Bến Thành', 10.7725, 106.698, 1), ('BS02', 'Chợ Bến Thành', 10.773, 106.7, 1),
    ('BS03', 'Nhà hát Thành phố', 10.7765, 106.703, 1), ('BS04', 'Chợ Lớn', 10.751, 106.658, 1);
INSERT INTO Line(SourceNode, TargetNode, Length) VALUES ('BS01', 'BS02', 0.3), ('BS02', 'BS03', 0.5);
INSERT INTO LinePoint VALUES (1, 0, 10.7727, 106.699), (2, 0, 10.775, 106.701);
INSERT INTO BusRoute(RouteTypeID, RouteNumber, Name, Length, OperationType, Quantity, Timing, Status, Vehicle, OperationTime, Turn1, Turn2, DelayTime, Note)
    VALUES (1, 1, 'Bến Thành - Nhà hát', '0.8 km', 'Phổ thông', '120', '10 phút', 1, 'Xe 40 chỗ', '5h - 21h', ':1:2', '', '15 phút', 'Công ty Samco');
