/*
 * Serves bus-route data to the admin pages through static helpers over a data-access object. Route
 * lists and search results become HTML table markup, single routes and lines are looked up, and
 * route geometry is built as colon-separated "x,y" point strings. Static fields hold the route and
 * line lists, loaded at type initialization, plus the currently selected route, the selected line,
 * its end stops and parsed coordinates. Load must run before LoadPointOfRoute, which reads
 * routedetail. setlinecontent fills lin, bst1, bst2 and connectionpoint, and DrawLine fills lx and
 * ly. Because this state is static, every request in the process shares it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using BusMapProject.BUS.DataTransferObject;
using BusMapProject.BUS.DataAccess;

namespace BusMapProject.BUS.BusinessLogic
{
    public class ProcessingROUTEClass
    {
     	/// <summary>
     	/// Cached list of routes, loaded at type initialization. getBrByID and the duplicate check
     	/// in addRoute read it, and only addRoute reloads it.
     	/// </summary>
     	public static List<BusRouteDTO> busroutelist = LoadRouteList();
        /// <summary>
        /// Cached list of lines, loaded once at type initialization and not reloaded in this class.
        /// setlinecontent, getlinecontent, loadlinecontent and DrawLine search it by LineID.
        /// </summary>
        public static List<BUSLineDTO> linelist = loadLineall();
        /// <summary>
        /// Currently selected route. Load replaces it, LoadPointOfRoute reads it, and the route
        /// detail control takes the ID to save from it.
        /// </summary>
        public static BusRouteDTO routedetail = new BusRouteDTO();
        /// <summary>
        /// Written together by setlinecontent: the matched line here, its source and target stops
        /// in bst1 and bst2, and its stored point string in connectionpoint.
        /// </summary>
        public static BUSLineDTO lin = new BUSLineDTO();
        public static BusStopDTO bst1 = new BusStopDTO();
        public static BusStopDTO bst2 = new BusStopDTO();
        public static cPoint bs1 = new cPoint();
        public static string connectionpoint = "";
        /// <summary>
        /// X and Y coordinate texts of the line last split by DrawLine, kept index-aligned;
        /// ResetLine and DrawLine always clear both together.
        /// </summary>
        public static List<string> lx = new List<string>();
        public static List<string> ly = new List<string>();

        /// <summary>
        /// Builds the same table as LoadTable, but over routes the data layer matches by name
        /// rather than over the cache. Names are HTML-encoded. The first cell's element id is the
        /// route ID, which is how the client handler clickeditforroute learns which route was
        /// clicked.
        /// </summary>
        public static string SearchByName(string strBRname)
        {
            DA da = new DA();
            List<BusRouteDTO> outputlist = new List<BusRouteDTO>();
            outputlist = da.LoadSearchBusRAsName(strBRname);

            string strTable = "\n" + "<table width=450 border=1 align=center class=dstram>" + "\n";
            strTable = strTable + "<tr>" + "\n";
            strTable = strTable + "<td width=22></td>" + "\n";
            strTable = strTable + "<td width=32><b>ID</b></td>" + "\n";
            strTable = strTable + "<td width=127><b>Tên tuyến</b></td>" + "\n";
            strTable = strTable + "<td width=50><b>Tình trạng</b></td>" + "\n";
            strTable = strTable + "</tr>" + "\n";
            foreach (BusRouteDTO brTmp in outputlist)
            {
                strTable = strTable + "<tr class = enable>" + "\n";
                strTable = strTable + "<td id=" + brTmp.nRouteID + " onclick=clickeditforroute(this.id)><a href=DefaultA.aspx?searchtype=tt&viewtype=routedetailed><img src=/Images/1349443233_stock_macro-watch-variable.png width=20px title= Xem chi tiết border=0 /></a></td>" + "\n";
                strTable = strTable + "<td style=color:#333>" + brTmp.nRouteID + "</td>" + "\n";
                strTable = strTable + "<td style=color:#333>" + HttpUtility.HtmlEncode(brTmp.strName) + "</td>" + "\n";
                // True shows a green Mở label with a tick and false a red Khóa label with a lock.
                // Both call fnChangeBusRouteStatus with the route ID from title and the element id
                // "status" plus that ID.
                if (brTmp.bStatus == true) strTable = strTable + "<td><a href= '#' id='status" + brTmp.nRouteID + "' onclick='fnChangeBusRouteStatus(this.title,this.id)' title='" + brTmp.nRouteID + "'><span style='color:green; font-weight:bold'>Mở </span><img src=/Images/1349458781_tick.png /></a></td>" + "\n";
                else if (brTmp.bStatus == false) strTable = strTable + "<td><a href= '#' id='status" + brTmp.nRouteID + "' onclick='fnChangeBusRouteStatus(this.title,this.id)' title='" + brTmp.nRouteID + "'><span style='color:red; font-weight:bold'>Khóa </span><img src=/Images/1356525985_lock.png /></a></td>" + "\n";
                strTable = strTable + " </tr>" + "\n";
            }
            strTable = strTable + "</table>" + "\n";
            return strTable;
        }
        /// <summary>
        /// Linear search of the cached busroutelist. When no route matches, it returns a new empty
        /// BusRouteDTO instead of null.
        /// </summary>
        public static BusRouteDTO getBrByID(int n)
        {
            foreach (BusRouteDTO br in busroutelist)
            {
                if (br.nRouteID == n)
                {
                    return br;
                }
            }
            return new BusRouteDTO();
        }
        /// <summary>
        /// Reads the routes fresh from the data layer rather than from the cache and returns their
        /// names in the same order.
        /// </summary>
        public static List<string> LoadListRouteName()
        {
            List<string> listRouteName = new List<string>();
            List<BusRouteDTO> listBusRoute = new List<BusRouteDTO>();
            listBusRoute = LoadRouteList();
            foreach (BusRouteDTO br in listBusRoute)
            {
                listRouteName.Add(br.strName);
            }
            return listRouteName;
        }
        /// <summary>
        /// Same markup as SearchByName, but over every route freshly loaded through LoadRouteList;
        /// busroutelist is neither read nor updated.
        /// </summary>
        public static string LoadTable()
        {
            List<BusRouteDTO> outputlist = new List<BusRouteDTO>();
            outputlist = LoadRouteList();
            string strTable = "\n" + "<table width=450 border=1 align=center class=dstram>" + "\n";
            strTable = strTable + "<tr>" + "\n";
            strTable = strTable + "<td width=22></td>" + "\n";
            strTable = strTable + "<td width=32><b>ID</b></td>" + "\n";
            strTable = strTable + "<td width=127><b>Tên tuyến</b></td>" + "\n";
            strTable = strTable + "<td width=50><b>Tình trạng</b></td>" + "\n";
            strTable = strTable + "</tr>" + "\n";
            foreach (BusRouteDTO brTmp in outputlist)
            {
                strTable = strTable + "<tr class = enable>" + "\n";
                strTable = strTable + "<td id=" +brTmp.nRouteID+ " onclick=clickeditforroute(this.id)><a href=DefaultA.aspx?searchtype=tt&viewtype=routedetailed><img src=/Images/1349443233_stock_macro-watch-variable.png width=20px title= Xem chi tiết border=0 /></a></td>" + "\n";
                strTable = strTable + "<td style=color:#333>" + brTmp.nRouteID + "</td>" + "\n";
                strTable = strTable + "<td style=color:#333>" + HttpUtility.HtmlEncode(brTmp.strName) + "</td>" + "\n";
                if (brTmp.bStatus == true) strTable = strTable + "<td><a href= '#' id='status" + brTmp.nRouteID + "' onclick='fnChangeBusRouteStatus(this.title,this.id)' title='" + brTmp.nRouteID + "'><span style='color:green; font-weight:bold'>Mở </span><img src=/Images/1349458781_tick.png /></a></td>" + "\n";
                else if (brTmp.bStatus == false) strTable = strTable + "<td><a href= '#' id='status" + brTmp.nRouteID + "' onclick='fnChangeBusRouteStatus(this.title,this.id)' title='" + brTmp.nRouteID + "'><span style='color:red; font-weight:bold'>Khóa </span><img src=/Images/1356525985_lock.png /></a></td>" + "\n";
                strTable = strTable + " </tr>" + "\n";
            }
            strTable = strTable + "</table>" + "\n";
            return strTable;
        }
        public List<BusRouteDTO> Search(string strRoutename)
        {
            return new List<BusRouteDTO>();
        }
        /// <summary>
        /// Queries the data layer on every call. It also supplies busroutelist's initial value, and
        /// addRoute calls it again to refresh that cache.
        /// </summary>
        public static List<BusRouteDTO> LoadRouteList()
        {
            DA da = new DA();
            List<BusRouteDTO> outputlist = new List<BusRouteDTO>();
            outputlist = da.LoadAllBusRoute();
            return outputlist;
        }
        /// <summary>
        /// Stores the route with this ID in routedetail, the shared selection that LoadPointOfRoute
        /// and the detail control's EditRoute depend on, so it must run before them.
        /// </summary>
        public static void Load(int ID)
        {
            DA da = new DA();
            BusRouteDTO info = new BusRouteDTO();
            info = da.LoadBusRByID(ID);
            routedetail = info;
        }
        /// <summary>
        /// Status 0 maps to false and any other value, e.g. 1 or 2, maps to true. The update is
        /// written only when the stored value differs. The cached busroutelist is not refreshed
        /// here.
        /// </summary>
        public static void changeStatus(int id, int status)
        {
            bool outstatus = true;
            if (status == 0) outstatus = false;
            DA da = new DA();
            BusRouteDTO br = new BusRouteDTO();
            br = da.LoadBusRByID(id);
            if (br.bStatus != outstatus)
            {
                br.bStatus = outstatus;
                da.UpdateBusRouteStatus(br.nRouteID, outstatus);
            }
        }
        /// <summary>
        /// Returns 1 and inserts nothing when a cached route already has the same route number.
        /// Otherwise it inserts the route, reloads busroutelist so later duplicate checks include
        /// it, and returns 0.
        /// </summary>
        public static int addRoute(BusRouteDTO input)
        {
            DA da = new DA();
            foreach (BusRouteDTO br in busroutelist)
            {
                if (input.nRoutenumber == br.nRoutenumber)
                    return 1;
            }
            da.InsertRoute(input);
            busroutelist = LoadRouteList();
            return 0;
        }
        /// <summary>
        /// Always returns 0, which the detail control reports as success. busroutelist is not
        /// reloaded here.
        /// </summary>
        public static int editRoute(BusRouteDTO route)
        {
            DA da = new DA();
            da.UpdateRoute(route);
            return 0;

        }
        /// <summary>
        /// LoadLineAll fills the list passed to it instead of returning one.
        /// </summary>
        public static List<BUSLineDTO> loadLineall()
        {
            DA da = new DA();
            List<BUSLineDTO> l = new List<BUSLineDTO>();
            da.LoadLineAll(l);
            return l;
        }
        /// <summary>
        /// Copies the matching cached line into lin, then loads its end stops and point string. If
        /// no line matches, lin keeps its earlier value, so bst1 and bst2 come from that line while
        /// connectionpoint is loaded for the requested id.
        /// </summary>
        public static void setlinecontent(int id)
        {
            foreach (BUSLineDTO l in linelist)
            {
                if (id == l.LineID)
                {
                    lin = l;
                    break;
                }
            }
            DA da = new DA();
            bst1 = da.LoadBustopByID(lin.sourceNode);
            bst2 = da.LoadBustopByID(lin.targetNode);
            connectionpoint = da.LoadPointString(id);
        }
        /// <summary>
        /// Type 1 gives the source node, 2 the target node, and 3 the fixed text "request point
        /// list". An unknown type, or an id not in linelist, falls through to "check".
        /// </summary>
        public static string getlinecontent(int id, int type)
        {
            foreach (BUSLineDTO l in linelist)
            {
                if (id == l.LineID)
                {
                    if (type == 1) return l.sourceNode;
                    if (type == 2) return l.targetNode;
                    if (type == 3) return "request point list";
                    break;
                }
            }
            return "check";
        }
        /// <summary>
        /// Same lookup and results as getlinecontent. LineID is assigned from int.Parse elsewhere,
        /// so id.Equals matches exactly when == would.
        /// </summary>
        public static string loadlinecontent(int id, int type)
        {
            foreach (BUSLineDTO l in linelist)
            {
                if (id.Equals(l.LineID))
                {
                    if (type == 1) return l.sourceNode;
                    if (type == 2) return l.targetNode;
                    if (type == 3) return "request point list";
                    break;
                }
            }
            return "check";
        }
        /// <summary>
        /// Builds routedetail's whole path as ":x,y" segments: the first line's source stop, then
        /// each line's stored point string in order, then the last line's target stop. Invariant
        /// culture keeps the decimal mark a dot, leaving ',' and ':' free as separators. A route
        /// with no lines gives "". E.g. start (1.5,2), one stored string ":2,3" and end (3,4) give
        /// ":1.5,2:2,3:3,4".
        /// </summary>
        public static string LoadPointOfRoute()
        {
            string outputString = "";
            DA da = new DA();
            string n1;
            string n2;
            if (routedetail.line.Count > 0)
            {
                n1 = loadlinecontent(routedetail.line[0].LineID, 1);
                n2 = loadlinecontent(routedetail.line[routedetail.line.Count - 1].LineID, 2);
                BusStopDTO bs1 = da.LoadBustopByID(n1);
                BusStopDTO bs2 = da.LoadBustopByID(n2);
                outputString = ":" + bs1.BusStopCoorX.ToString(CultureInfo.InvariantCulture) + "," + bs1.BusStopCoorY.ToString(CultureInfo.InvariantCulture) ;
                foreach (BUSLineDTO line in routedetail.line)
                {
                    outputString += da.LoadPointString(line.LineID);
                }
                outputString += ":" + bs2.BusStopCoorX.ToString(CultureInfo.InvariantCulture) + "," + bs2.BusStopCoorY.ToString(CultureInfo.InvariantCulture);
            }
            return outputString;
        }


        /// <summary>
        /// Clears both coordinate lists together so lx and ly keep equal length.
        /// </summary>
        public static void ResetLine()
        {
            lx.Clear();
            ly.Clear();
        }
        /// <summary>
        /// Builds one line's path as "x,y" points joined by ':' (source stop, stored point string,
        /// target stop) and also splits it into lx and ly. Unlike LoadPointOfRoute, the result has
        /// no leading ':', so every piece, the first included, is a point. If id is not in
        /// linelist, the nodes of an empty BUSLineDTO are looked up.
        /// </summary>
        public static string DrawLine(int id)
        {
            lx.Clear();
            ly.Clear();
            BUSLineDTO line = new BUSLineDTO();
            foreach (BUSLineDTO l in linelist)
            {
                if (id == l.LineID)
                {
                    line = l;
                    break;
                }
            }
            DA da = new DA();
            string strLinePoint = da.LoadPointString(id);
            BusStopDTO bs1 = new BusStopDTO();
            BusStopDTO bs2 = new BusStopDTO();
            bs1 = da.LoadBustopByID(line.sourceNode);
            bs2 = da.LoadBustopByID(line.targetNode);
            // E.g. source (1,2), stored string ":5,6" and target (3,4) give "1,2:5,6:3,4", so lx
            // becomes [1,5,3] and ly becomes [2,6,4].
            string str = bs1.BusStopCoorX.ToString(CultureInfo.InvariantCulture) + "," + bs1.BusStopCoorY.ToString(CultureInfo.InvariantCulture) + strLinePoint + ":" + bs2.BusStopCoorX.ToString(CultureInfo.InvariantCulture) + "," + bs2.BusStopCoorY.ToString(CultureInfo.InvariantCulture);
            string[] strarr = str.Split(':');
            List<string> listpoint = new List<string>();
            foreach (string s in strarr)
            {
                listpoint.Add(s);
            }
            // Each piece needs a comma. A piece without one, such as an empty segment, makes
            // value[1] throw IndexOutOfRangeException after lx has already taken that piece's x.
            for (int i = 0; i < listpoint.Count; i++)
            {
                string[] value = listpoint[i].Split(',');
                lx.Add(value[0]);
                ly.Add(value[1]);
            }
            return str;
        }
    }
}
