/*
 * Thin SQLite access layer: each call opens its own connection, binds its arguments by position as
 * @p0, @p1 and so on, and closes the connection on return. Stop and line rows are mapped by column
 * position and route rows by column name. A route keeps its outbound and return trips as
 * ":id:id..." strings of line ids, which are resolved into line lists with one query per id. A
 * line's path points live in LinePoint rows ordered by PointOrder. They are rewritten as a whole
 * on insert and update, and read back as ":x,y" text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.DataAccess
{
    public class DA
    {
        //Thực thi câu lệnh với các tham số @p0, @p1...; trả về giá trị đầu tiên nếu có
        public static object Execute(string sql, params object[] args)
        {
            // Each call gets a new connection, disposed when the using block ends, so no
            // connection is shared between calls.
            using (SqliteConnection con = new SqliteConnection(new cConnectDB().GetConnect()))
            {
                con.Open();
                // ExecuteScalar gives the first column of the first result row, or null when no
                // statement returns rows. InsertLine depends on this to read last_insert_rowid
                // from its trailing SELECT.
                return Command(con, sql, args).ExecuteScalar();
            }
        }

        //Thực thi câu truy vấn, trả về bảng kết quả
        public static DataTable Query(string sql, params object[] args)
        {
            using (SqliteConnection con = new SqliteConnection(new cConnectDB().GetConnect()))
            {
                con.Open();
                DataTable dt = new DataTable();
                // The adapter fills dt while the connection is still open, and the filled table
                // stays usable after the connection is disposed.
                new SqliteDataAdapter(Command(con, sql, args)).Fill(dt);
                return dt;
            }
        }

        private static SqliteCommand Command(SqliteConnection con, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, con);
            // Argument i is bound as @p{i}, so SQL text must name each parameter by its place in
            // args. One parameter may be used several times, as in ResultDA's radius query.
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }

        //Trạm xe buýt
        private static BusStopDTO ToBusStop(DataRow r)
        {
            // Columns by position: id, name, X, Y, status. Reordering the BusStop columns changes
            // this mapping.
            return new BusStopDTO(r[0].ToString(), r[1].ToString(), Convert.ToSingle(r[2]), Convert.ToSingle(r[3]), Convert.ToInt32(r[4]));
        }

        public List<BusStopDTO> LoadAllBusStop()
        {
            List<BusStopDTO> list = new List<BusStopDTO>();
            foreach (DataRow r in Query("SELECT * FROM BusStop").Rows) list.Add(ToBusStop(r));
            return list;
        }

        public BusStopDTO LoadBustopByID(string id)
        {
            DataTable dt = Query("SELECT * FROM BusStop WHERE BusStopID=@p0", id);
            // No match gives an empty BusStopDTO, not null; callers check its BusStopID for null.
            return dt.Rows.Count > 0 ? ToBusStop(dt.Rows[0]) : new BusStopDTO();
        }

        public void InsertBusStop(BusStopDTO bs)
        {
            // No column list is given, so the values must follow the table's column order.
            Execute("INSERT INTO BusStop VALUES(@p0,@p1,@p2,@p3,@p4)", bs.BusStopID, bs.BusStopName, bs.BusStopCoorX, bs.BusStopCoorY, bs.BusStopStatus);
        }

        public void UpdateBusStop(BusStopDTO bs)
        {
            // @p0 is the id used in WHERE, which keeps the argument order the same as
            // InsertBusStop.
            Execute("UPDATE BusStop SET BusStopName=@p1,CoorX=@p2,CoorY=@p3,Status=@p4 WHERE BusStopID=@p0", bs.BusStopID, bs.BusStopName, bs.BusStopCoorX, bs.BusStopCoorY, bs.BusStopStatus);
        }

        public void UpdateBusStopStatus(string id, int status)
        {
            Execute("UPDATE BusStop SET Status=@p1 WHERE BusStopID=@p0", id, status);
        }

        //Tuyến xe buýt
        private static BusRouteDTO ToBusRoute(DataRow r)
        {
            BusRouteDTO br = new BusRouteDTO();
            br.nRouteID = Convert.ToInt32(r["RouteID"]);
            br.nRouteTypeID = Convert.ToInt32(r["RouteTypeID"]);
            br.nRoutenumber = Convert.ToInt32(r["RouteNumber"]);
            br.strName = r["Name"].ToString();
            br.strLength = r["Length"].ToString();
            br.strOperationtype = r["OperationType"].ToString();
            br.strQuantity = r["Quantity"].ToString();
            br.strTiming = r["Timing"].ToString();
            br.bStatus = Convert.ToBoolean(r["Status"]);
            br.strVehicle = r["Vehicle"].ToString();
            br.strOperationtime = r["OperationTime"].ToString();
            br.strTurn1 = r["Turn1"].ToString();
            br.strTurn2 = r["Turn2"].ToString();
            br.strDelaytime = r["DelayTime"].ToString();
            br.strNote = r["Note"].ToString();
            return br;
        }

        private static List<BusRouteDTO> LoadBusRoutes(string sql, params object[] args)
        {
            List<BusRouteDTO> list = new List<BusRouteDTO>();
            foreach (DataRow r in Query(sql, args).Rows) list.Add(ToBusRoute(r));
            return list;
        }

        public List<BusRouteDTO> LoadAllBusRoute()
        {
            return LoadBusRoutes("SELECT * FROM BusRoute");
        }

        public List<BusRouteDTO> LoadSearchBusRAsName(string name)
        {
            // Matches the text anywhere in Name while keeping it a bound parameter; SQLite's LIKE
            // ignores case only for ASCII letters.
            return LoadBusRoutes("SELECT * FROM BusRoute WHERE Name LIKE '%' || @p0 || '%'", name);
        }

        //Lấy tuyến theo mã, kèm các line của lượt đi (line) và lượt về (line_t2)
        public BusRouteDTO LoadBusRByID(int id)
        {
            // Only the first row is used, because the loop returns from inside. An unknown id
            // gives an empty DTO with empty line lists.
            foreach (BusRouteDTO br in LoadBusRoutes("SELECT * FROM BusRoute WHERE RouteID=@p0", id))
            {
                // strTurn1 fills line and strTurn2 fills line_t2.
                br.line = LoadLines(br.strTurn1);
                br.line_t2 = LoadLines(br.strTurn2);
                return br;
            }
            return new BusRouteDTO();
        }

        public void UpdateBusRouteStatus(int id, bool status)
        {
            Execute("UPDATE BusRoute SET Status=@p1 WHERE RouteID=@p0", id, status);
        }

        private static object[] RouteArgs(BusRouteDTO br)
        {
            // nRouteID comes last (@p14). InsertRoute binds it but leaves RouteID out of its
            // column list, while UpdateRoute uses it in WHERE.
            return new object[] { br.nRouteTypeID, br.nRoutenumber, br.strName, br.strLength, br.strOperationtype, br.strQuantity, br.strTiming,
                br.bStatus, br.strVehicle, br.strOperationtime, br.strTurn1, br.strTurn2, br.strDelaytime, br.strNote, br.nRouteID };
        }

        public void InsertRoute(BusRouteDTO br)
        {
            Execute("INSERT INTO BusRoute(RouteTypeID,RouteNumber,Name,Length,OperationType,Quantity,Timing,Status,Vehicle,OperationTime,Turn1,Turn2,DelayTime,Note)"
                + " VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13)", RouteArgs(br));
        }

        public void UpdateRoute(BusRouteDTO br)
        {
            Execute("UPDATE BusRoute SET RouteTypeID=@p0,RouteNumber=@p1,Name=@p2,Length=@p3,OperationType=@p4,Quantity=@p5,Timing=@p6,Status=@p7,"
                + "Vehicle=@p8,OperationTime=@p9,Turn1=@p10,Turn2=@p11,DelayTime=@p12,Note=@p13 WHERE RouteID=@p14", RouteArgs(br));
        }

        //Line (kết nối giữa hai trạm)
        private static BUSLineDTO ToLine(DataRow r)
        {
            // Columns by position: LineID, SourceNode, TargetNode, Length. Points stay empty here
            // and are read separately as text by LoadPointString.
            BUSLineDTO l = new BUSLineDTO(r[1].ToString(), r[2].ToString(), Convert.ToDouble(r[3]), new cPoint());
            l.LineID = Convert.ToInt32(r[0]);
            return l;
        }

        public void LoadLineAll(List<BUSLineDTO> list)
        {
            // Appends to the caller's list without clearing it first.
            foreach (DataRow r in Query("SELECT * FROM Line").Rows) list.Add(ToLine(r));
        }

        //Các line theo chuỗi ":id:id..."
        private static List<BUSLineDTO> LoadLines(string turn)
        {
            List<BUSLineDTO> list = new List<BUSLineDTO>();
            // RemoveEmptyEntries drops the leading ':', so ":3:7" gives ids 3 and 7 and "" gives
            // no lines. An id with no row is skipped, and a part that is not a number makes
            // int.Parse throw.
            foreach (string id in turn.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries))
                foreach (DataRow r in Query("SELECT * FROM Line WHERE LineID=@p0", int.Parse(id)).Rows) list.Add(ToLine(r));
            return list;
        }

        public void InsertLine(BUSLineDTO l)
        {
            // Both statements run in one command. The scalar is the new rowid, stored in l.LineID
            // before InsertPoints needs it.
            l.LineID = Convert.ToInt32(Execute("INSERT INTO Line(SourceNode,TargetNode,Length) VALUES(@p0,@p1,@p2); SELECT last_insert_rowid()",
                l.sourceNode, l.targetNode, l.nLength));
            InsertPoints(l);
        }

        public void UpdateLine(BUSLineDTO l)
        {
            // The line row is updated and all its old points are deleted in one call, so the
            // InsertPoints call below replaces the point set as a whole.
            Execute("UPDATE Line SET SourceNode=@p1,TargetNode=@p2,Length=@p3 WHERE LineID=@p0; DELETE FROM LinePoint WHERE LineID=@p0",
                l.LineID, l.sourceNode, l.targetNode, l.nLength);
            InsertPoints(l);
        }

        private static void InsertPoints(BUSLineDTO l)
        {
            // The index i is stored as PointOrder. x and y are paired by index, which addPoint
            // keeps equal in length.
            for (int i = 0; i < l.points.x.Count; i++)
                Execute("INSERT INTO LinePoint VALUES(@p0,@p1,@p2,@p3)", l.LineID, i, l.points.x[i], l.points.y[i]);
        }

        //Các điểm của line dạng ":x,y:x,y..."
        public string LoadPointString(int id)
        {
            string s = "";
            // InvariantCulture keeps '.' as the decimal mark so ',' can separate x and y under any
            // server culture. Points (1.5,2.5) and (2,3) give ":1.5,2.5:2,3".
            foreach (DataRow r in Query("SELECT CoorX,CoorY FROM LinePoint WHERE LineID=@p0 ORDER BY PointOrder", id).Rows)
                s += ":" + Convert.ToSingle(r[0]).ToString(CultureInfo.InvariantCulture) + "," + Convert.ToSingle(r[1]).ToString(CultureInfo.InvariantCulture);
            return s;
        }
    }
}
