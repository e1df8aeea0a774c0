/*
 * Carries a centre point and radius as strings, which ResultDA parses as doubles.
 */
namespace BusMapProject.BUS.DataTransferObject
{
    public class UpdateMapDTO
    {
        public string BusStopCoorX { get; set; }
        public string BusStopCoorY { get; set; }
        public string Radius { get; set; }
    }
}
