/*
 * Adds the address column to a place summary.
 */
namespace Model
{
    public class PlaceDetails : PlaceInfo
    {
        public string address { get; set; }
    }
}
