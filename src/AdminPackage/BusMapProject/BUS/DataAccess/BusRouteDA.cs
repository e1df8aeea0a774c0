namespace BusMapProject.BUS.DataAccess
{
    public class BusRouteDA
    {
        //Lưu tuyến đường đi bộ (tuyến đường ảo) giữa hai trạm
        public static void CreateWalkingRouteDA(string strBusStopBegin, string strBusStopEnd, string strDistance)
        {
            DA.Execute("INSERT INTO WalkingRoute VALUES(@p0,@p1,@p2)", strBusStopBegin, strBusStopEnd, strDistance);
        }
    }
}
