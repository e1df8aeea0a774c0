namespace BusMapProject.BUS.DataTransferObject
{
    /// <summary>
    /// Transfer data of a line (connection between two bus stops)
    /// </summary>
    public class BUSLineDTO
    {
        public int LineID;
        public string sourceNode;
        public string targetNode;
        public double nLength;
        public cPoint points = new cPoint();

        public BUSLineDTO() { }

        public BUSLineDTO(string bs1, string bs2, double length, cPoint points)
        {
            sourceNode = bs1;
            targetNode = bs2;
            nLength = length;
            this.points = points;
        }
    }
}
