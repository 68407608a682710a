/*
 * Reads and writes place, rank and comment rows through SqlBase's query and execute helpers, each
 * bound to category and id as the place key.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace DataAccess
{
    public class PlaceSql : SqlBase
    {
        public List<PlaceInfo> getAllPlaces(string view, string category, float x, float y)
        {
            return query<PlaceInfo>("SELECT * FROM Place WHERE category=@category", new { category });
        }
        public PlaceDetails getPlaceDetails(string category, int id)
        {
            // Returns null when no row matches the category and id.
            return query<PlaceDetails>("SELECT * FROM Place WHERE category=@category AND id=@id", new { category, id }).FirstOrDefault();
        }
        public double rank(string user, string category, int id, int point)
        {
            // Rank's key is user, category and id, so a repeat point from the same user replaces
            // the old one.
            execute("INSERT OR REPLACE INTO Rank VALUES(@user, @category, @id, @point)", new { user, category, id, point });
            // Average over all users, e.g. points 5 and 4 give 4.5.
            return query<double>("SELECT AVG(point) FROM Rank WHERE category=@category AND id=@id", new { category, id }).First();
        }
        public List<Comment> getPlaceComment(string category, int id)
        {
            return query<Comment>("SELECT * FROM Comment WHERE category=@category AND id=@id", new { category, id });
        }
        public bool setPlaceComment(string user, string category, int id, string comment, int rank)
        {
            return execute("INSERT INTO Comment VALUES(@user, @category, @id, @comment, @rank)", new { user, category, id, comment, rank }) == 1;
        }
    }
}
