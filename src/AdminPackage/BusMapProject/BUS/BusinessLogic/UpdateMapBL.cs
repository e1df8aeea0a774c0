using System;
using System.Collections;
using System.Data;
using System.IO;
using BusMapProject.BUS.DataAccess;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.BusinessLogic
{
    /// <summary>
    /// Class UpdateMapBL
    /// </summary>
    public class UpdateMapBL
    {
        /// <summary>
        /// Search radius in degrees, sent to the data layer as a string through
        /// UpdateMapDTO.Radius.
        /// </summary>
        private const string Radius = "0.005"; //Bán kính 0.005 độ

        //Arraylist dùng để lưu mã trạm đầu và cuối của các tuyến đường ảo
        public static ArrayList arrVirtualRoute_BSBegin = new ArrayList();
        public static ArrayList arrVirtualRoute_BSEnd = new ArrayList();

        //Arraylst dùng để lưu toạ độ các trạm đầu và cuối của TĐA
        public static ArrayList arrVirtualRoute_BSBegin_CoorX = new ArrayList();
        public static ArrayList arrVirtualRoute_BSBegin_CoorY = new ArrayList();
        public static ArrayList arrVirtualRoute_BSEnd_CoorX = new ArrayList();
        public static ArrayList arrVirtualRoute_BSEnd_CoorY = new ArrayList();

        //biến đếm
        public static int iCount = 0;

        //Hàm lấy các trạm xe buýt nằm trong một bán kính cho trước
        // trả về một DataTable bao gồm các trạm xe buýt nằm trong bán kính
        public static DataTable ViewBusStopInBoundaryBL(ref string strMessageLog, DataTransferObject.UpdateMapDTO umBusStopRadius)
        {
            // Pass-through to the data layer; the radius and centre come from umBusStopRadius.
            return ResultDA.ViewBusStopInBoundaryDA(ref strMessageLog, umBusStopRadius);
        }
       
        /// <summary>
        /// Hàm kiểm tra trạm xe có nối với trạm đang xét hay không
        /// Nếu có trả về 1 và ngược lại trả về 0
        /// </summary>
        /// <param name="strBusStopID1"></param>
        /// <param name="strBusStopID2"></param>
        /// <returns></returns>
        public static int CheckBusStopInLineBL(ref string strMessageLog, string strBusStopID1, string strBusStopID2)
        {
            // Pass-through; the data layer returns 1 or 0 and any message goes to strMessageLog.
            return ResultDA.CheckBusStopInLineDA(ref strMessageLog, strBusStopID1, strBusStopID2);
        }

        /// <summary>
        /// Tạo tuyến đường ảo nếu thời gian đi bộ nhỏ hơn 15 phút
        /// </summary>
        /// <param name="strDistance"></param>
        /// <param name="strTimeTravel"></param>
        public static void CreateWalkingRouteBL(string strDistance, string strTimeTravel)
        {
            // strTimeTravel must be an integer string; int.Parse throws otherwise.
            using (StreamWriter streamLog = new StreamWriter("D:\\log.txt", true))
            {
                streamLog.WriteLine("Distance: " + strDistance);
                streamLog.WriteLine("Time Travel: " + int.Parse(strTimeTravel) / 60);
                streamLog.WriteLine("----------------------------------------------------");
            }
            // strTimeTravel is in seconds and is cut to whole minutes. For example, "899" gives 14
            // and a route is created, while "900" gives 15 and none is.
            if (int.Parse(strTimeTravel) / 60 < 15)
                BusRouteDA.CreateWalkingRouteDA(UpdateMapBL.arrVirtualRoute_BSBegin[UpdateMapBL.iCount].ToString(),
                    UpdateMapBL.arrVirtualRoute_BSEnd[UpdateMapBL.iCount].ToString(), strDistance);
            // This advances even when no route is created, so the next call uses the next recorded
            // pair.
            iCount++;
        }

        /// <summary>
        /// Hàm cập nhật các TĐA. Ngưỡng thời gian đi bộ: bán kính 0.005 độ
        /// </summary>
        /// <param name="strMessageLog2"></param>
        /// <param name="dr1"></param> Parameter được truyền ở đây là BusStopID, chính là mã trạm nguồn
        public static void UpdateVirtualRouteBL(ref string strMessageLog2, DataRow dr1)
        {
            // dr1 holds the stop ID in column 0, X in column 2 and Y in column 3. The "r" format
            // lets the string parse back to the same double.
            UpdateMapDTO updateMap = new UpdateMapDTO();
            updateMap.BusStopCoorX = Convert.ToDouble(dr1[2]).ToString("r");
            updateMap.BusStopCoorY = Convert.ToDouble(dr1[3]).ToString("r");
            updateMap.Radius = Radius;

            //Các trạm được xét trong thuật toán
            DataTable dtbBusStopInRadius = ViewBusStopInBoundaryBL(ref strMessageLog2, updateMap);

            int iCheckBusStopInLineBL = 0;
            foreach (DataRow dr in dtbBusStopInRadius.Rows)
            {
                //Nếu trạm xe buýt giống nhau thì bỏ qua
                if (dr1[0].ToString() != dr[0].ToString())
                {
                    iCheckBusStopInLineBL = CheckBusStopInLineBL(ref strMessageLog2, dr1[0].ToString(), dr[0].ToString());
                    // Only pairs where CheckBusStopInLineBL returns 1 are recorded.
                    if (iCheckBusStopInLineBL == 1)
                    {
                        // All six lists are appended together so their indexes stay aligned.
                        arrVirtualRoute_BSBegin.Add(dr1[0].ToString());
                        arrVirtualRoute_BSEnd.Add(dr[0].ToString());

                        arrVirtualRoute_BSBegin_CoorX.Add(Convert.ToDouble(dr1[2]).ToString("r"));
                        arrVirtualRoute_BSBegin_CoorY.Add(Convert.ToDouble(dr1[3]).ToString("r"));
                        arrVirtualRoute_BSEnd_CoorX.Add(Convert.ToDouble(dr[2]).ToString("r"));
                        arrVirtualRoute_BSEnd_CoorY.Add(Convert.ToDouble(dr[3]).ToString("r"));
                    }
                }
            }
        }
    }
}
