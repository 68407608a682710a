/*
 * Declares the place operations that Program maps to HTTP GET endpoints; every argument is a
 * string, so ids, points and coordinates arrive as text.
 */
using System.Collections.Generic;
using Model;

namespace MTG_Services
{
    public interface IPlaceServiceImpl
    {
        string hello(string name);
        List<PlaceInfo> getAllPlaces(string view, string category, string x, string y);
        PlaceDetails getPlaceDetails(string category, string strId);
        /// <summary>
        /// Returns the new average as text.
        /// </summary>
        string rank(string user, string category, string id, string point);
        List<Comment> getPlaceComment(string category, string id);
        bool setPlaceComment(string user, string category, string id, string comment, string rank);
        double distanceCal(string x1, string y1, string x2, string y2);
    }
}
