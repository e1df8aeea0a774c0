/*
 * Keeps a process-wide cache of every bus stop (bslist) and one selected stop (detail), both
 * filled through DA. Each write method goes through a fresh DA and then reloads bslist, so code
 * reading the static list sees the change at once; detail changes only when a stop is loaded by
 * id. A route's outbound lines are also turned into the chain of stop ids they pass.
 */
using System.Collections.Generic;
using BusMapProject.BUS.DataTransferObject;
using BusMapProject.BUS.DataAccess;

namespace BusMapProject.BUS.BusinessLogic
{
    public class ProcessingBUSSTOPClass
    {
        /// <summary>
        /// Loaded when the class is first touched, so the database must already be reachable and
        /// set up by then.
        /// </summary>
        public static List<BusStopDTO> bslist = new DA().LoadAllBusStop();
        public static BusStopDTO detail = new BusStopDTO();

        //Load trạm theo mã vào detail
        public static void LoadBusStopDetail(string id)
        {
            // When no row matches, LoadBustopByID gives an empty BusStopDTO, so detail is then
            // empty rather than null.
            detail = new DA().LoadBustopByID(id);
        }

        public static void changeStatus(string id, int status)
        {
            DA da = new DA();
            da.UpdateBusStopStatus(id, status);
            bslist = da.LoadAllBusStop();
        }

        //Các trạm mà lượt đi của tuyến đi qua, dạng ":id:id..."
        public static string LoadBSbyBRID(int n)
        {
            BusRouteDTO br = new DA().LoadBusRByID(n);
            string s = "";
            // Only the first line adds its source; every stop after it comes from a target. Lines
            // C1→C2 and C2→C3 give ":C1:C2:C3", and a route with no lines gives "".
            if (br.line.Count > 0) s = ":" + br.line[0].sourceNode;
            foreach (BUSLineDTO l in br.line) s += ":" + l.targetNode;
            return s;
        }

        public static string addBStop(BusStopDTO bs)
        {
            DA da = new DA();
            // A missing id comes back as an empty DTO whose BusStopID is null, so a non-null id
            // means the stop already exists.
            if (da.LoadBustopByID(bs.BusStopID).BusStopID != null) return "Mã trạm " + bs.BusStopID + " đã tồn tại";
            da.InsertBusStop(bs);
            bslist = da.LoadAllBusStop();
            return "Đã thêm trạm xe buýt thành công";
        }

        public static string UpdateBusStop(BusStopDTO bs)
        {
            DA da = new DA();
            da.UpdateBusStop(bs);
            bslist = da.LoadAllBusStop();
            return "Đã cập nhật trạm xe buýt thành công";
        }
    }
}
