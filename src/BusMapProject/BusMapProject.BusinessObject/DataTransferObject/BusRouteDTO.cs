using System.Collections.Generic;

namespace BusMapProject.BUS.DataTransferObject
{
    /// <summary>
    /// Transfer data of Bus Route
    /// </summary>
    public class BusRouteDTO
    {
        public int nRouteID;
        public int nRouteTypeID;
        public int nRoutenumber;
        public string strName;
        public string strLength;
        public string strOperationtype;
        public string strQuantity;
        public string strTiming;
        public bool bStatus;
        public string strVehicle;
        public string strOperationtime;
        public string strTurn1;   //":id:id..." mã các line lượt đi
        public string strTurn2;   //":id:id..." mã các line lượt về
        public string strDelaytime;
        public string strNote;
        public List<BUSLineDTO> line = new List<BUSLineDTO>();
        public List<BUSLineDTO> line_t2 = new List<BUSLineDTO>();
    }
}
