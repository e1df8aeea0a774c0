CREATE TABLE BusStop (BusStopID TEXT PRIMARY KEY, BusStopName TEXT, CoorX REAL, CoorY REAL, Status INTEGER);
CREATE TABLE BusRoute (RouteID INTEGER PRIMARY KEY AUTOINCREMENT, RouteTypeID INTEGER, RouteNumber INTEGER, Name TEXT, Length TEXT,
    OperationType TEXT, Quantity TEXT, Timing TEXT, Status INTEGER, Vehicle TEXT, OperationTime TEXT, Turn1 TEXT, Turn2 TEXT, DelayTime TEXT, Note TEXT);
CREATE TABLE Line (LineID INTEGER PRIMARY KEY AUTOINCREMENT, SourceNode TEXT, TargetNode TEXT, Length REAL);
CREATE TABLE LinePoint (LineID INTEGER, PointOrder INTEGER, CoorX REAL, CoorY REAL);
CREATE TABLE WalkingRoute (BeginBusStopID TEXT, EndBusStopID TEXT, Distance TEXT);
