/*
 * Place row summary: key, name and x, y coordinates.
 */
namespace Model
{
    public class PlaceInfo
    {
        public int id { get; set; }
        public string name { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }
}
