using System.Collections.Generic;

namespace BusMapProject.BUS.DataTransferObject
{
    /// <summary>
    /// Các điểm của một line theo thứ tự
    /// </summary>
    public class cPoint
    {
        public List<float> x = new List<float>();
        public List<float> y = new List<float>();

        public void addPoint(float fx, float fy)
        {
            x.Add(fx);
            y.Add(fy);
        }
    }
}
