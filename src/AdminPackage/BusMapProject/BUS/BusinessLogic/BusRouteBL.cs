using System.Collections;

namespace BusMapProject.BUS.BusinessLogic
{
    public class BusRouteBL
    {
        //Toạ độ các trạm xe buýt đưa lên bản đồ
        public static ArrayList arrPointList_CoorX = new ArrayList();
        public static ArrayList arrPointList_CoorY = new ArrayList();
    }
}
