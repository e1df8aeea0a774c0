using System;
using System.Data;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.DataAccess
{
    public class ResultDA
    {
        //Lấy các trạm xe buýt nằm trong bán kính Radius (độ) quanh toạ độ (X, Y)
        public static DataTable ViewBusStopInBoundaryDA(ref string strMessageLog, UpdateMapDTO umBusStopRadius)
        {
            try
            {
                return DA.Query("SELECT * FROM BusStop WHERE (CoorX-@p0)*(CoorX-@p0)+(CoorY-@p1)*(CoorY-@p1)<=@p2*@p2",
                    double.Parse(umBusStopRadius.BusStopCoorX), double.Parse(umBusStopRadius.BusStopCoorY), double.Parse(umBusStopRadius.Radius));
            }
            catch (Exception ex)
            {
                strMessageLog = ex.Message;
                return new DataTable();
            }
        }

        //Trả về 1 nếu có line nối hai trạm, ngược lại trả về 0
        public static int CheckBusStopInLineDA(ref string strMessageLog, string strBusStopID1, string strBusStopID2)
        {
            try
            {
                return DA.Query("SELECT 1 FROM Line WHERE (SourceNode=@p0 AND TargetNode=@p1) OR (SourceNode=@p1 AND TargetNode=@p0)",
                    strBusStopID1, strBusStopID2).Rows.Count > 0 ? 1 : 0;
            }
            catch (Exception ex)
            {
                strMessageLog = ex.Message;
                return 0;
            }
        }
    }
}
