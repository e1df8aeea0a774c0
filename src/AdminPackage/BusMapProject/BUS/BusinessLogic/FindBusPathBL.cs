/*
 * Refills BusRouteBL's shared X and Y coordinate lists from every bus stop that DA loads, so index
 * i in both lists is the same stop.
 */
using System;
using BusMapProject.BUS.DataAccess;
using BusMapProject.BUS.DataTransferObject;

namespace BusMapProject.BUS.BusinessLogic
{
    public class FindBusPathBL
    {
        //Load tất cả trạm xe buýt, đưa toạ độ vào BusRouteBL
        public static void LoadAllBusStopBL(ref string strMessageLog)
        {
            try
            {
                BusRouteBL.arrPointList_CoorX.Clear();
                BusRouteBL.arrPointList_CoorY.Clear();
                foreach (BusStopDTO bs in new DA().LoadAllBusStop())
                {
                    BusRouteBL.arrPointList_CoorX.Add(bs.BusStopCoorX);
                    BusRouteBL.arrPointList_CoorY.Add(bs.BusStopCoorY);
                }
            }
            catch (Exception ex)
            {
                // On failure only the message is reported, and the lists keep whatever stops were
                // added before the exception.
                strMessageLog = ex.Message;
            }
        }
    }
}
