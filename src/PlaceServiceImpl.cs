/*
 * Turns callers' string arguments into numbers and hands them to PlaceSql for place lookup,
 * details, ranking and comments. getAllPlaces fetches places from PlaceSql, then keeps only those
 * inside a radius picked from the view level, measured from the given point by DistanceAlgorithm.
 * Every method except getAllPlaces replaces the shared placeSql field with a new instance before
 * using it. Errors from Convert on malformed text reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using Model;
using Common;

namespace MTG_Services
{
    public class PlaceServiceImpl: IPlaceServiceImpl 
    {
        Utilities util = new Utilities();
        /// <summary>
        /// Shared by all methods; most of them overwrite it, so calls on one instance always use
        /// whichever PlaceSql was assigned last.
        /// </summary>
        PlaceSql placeSql = new PlaceSql();
        public string hello(string name) 
        {
            return "Hello + " + name;
        }
        public List<PlaceInfo> getAllPlaces(string view, string category, string x, string y) 
        {
            List<PlaceInfo> lsResult = new List<PlaceInfo>();
            // Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for null,
            // which here selects the 1000 radius.
            int iView = Convert.ToInt32(view);
            // Coordinates are narrowed to float, so the distance check runs on reduced precision.
            float fX = (float)Convert.ToDouble(x);
            float fY = (float)Convert.ToDouble(y);
            // The raw view string goes to PlaceSql, while the parsed iView only chooses the
            // filtering radius.
            lsResult.AddRange(getValidPlaces(iView, placeSql.getAllPlaces(view, category, fX, fY), fX, fY));
            return lsResult;
        }
        public PlaceDetails getPlaceDetails(string category, string strId)
        {
            placeSql = new PlaceSql();
            int id = Convert.ToInt32(strId);
            return placeSql.getPlaceDetails(category, id);
        }
        public string rank(string user, string category, string id, string point) 
        {
            int iId = Convert.ToInt32(id);
            int iPoint = Convert.ToInt32(point);
            placeSql = new PlaceSql();
            double avgRank = placeSql.rank(user, category, iId, iPoint);
            return Convert.ToString(avgRank);
        }
        public List<Comment> getPlaceComment(string category, string id) 
        {
            placeSql = new PlaceSql();
            int iId = Convert.ToInt32(id);
            return placeSql.getPlaceComment(category, iId);
        }
        public bool setPlaceComment(string user, string category, string id, string comment,string rank) 
        {
            placeSql = new PlaceSql();
            int iId = Convert.ToInt32(id);
            int iRank = Convert.ToInt32(rank);
            return placeSql.setPlaceComment(user,category, iId, comment,iRank);
        }

        private List<PlaceInfo> getValidPlaces(int iView, List<PlaceInfo> lsToFilter, float x, float y)
        {
            List<PlaceInfo> lsResult = new List<PlaceInfo>();
            PlaceInfo p;
            // Views outside 0 to 21 give 0, and since no distance is below 0 under the strict
            // test, every place is dropped.
            double limitDistance = this.limitDistance(iView);
            double dis;

            for (int i = 0; i < lsToFilter.Count; i++)
            {
                p = lsToFilter.ElementAt(i);
                dis = DistanceAlgorithm.DistanceBetweenPlaces(x, y, p.x, p.y);
                // Strict comparison: a place exactly at the limit distance is excluded.
                if (dis < limitDistance)
                    lsResult.Add(p);
            }

            return lsResult;
        }

        public double distanceCal(string x1, string y1, string x2, string y2)
        {
            double lat1 = Convert.ToDouble(x1);
            double long1 = Convert.ToDouble(y1);
            double lat2 = Convert.ToDouble(x2);
            double long2 = Convert.ToDouble(y2);
            double dis = DistanceAlgorithm.DistanceBetweenPlaces(lat1, long1, lat2, long2);

            // Clamps negative results to 0; a NaN distance also returns 0 because the comparison
            // is false.
            if (dis > 0) return dis;
            else return 0;
        }

        private double limitDistance(int iView)
        {
            double result = 0;

            // Higher view numbers give smaller radii: view 3 gives 1000, view 7 gives 500, view 15
            // gives 50, view 21 gives 1, in the units DistanceAlgorithm returns.
            switch (iView)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    result = 1000;
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                    result = 500;
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                    result = 80;
                    break;
                case 13:
                    result = 70;
                    break;
                case 14:
                    result = 60;
                    break;
                case 15:
                    result = 50;
                    break;
                case 16:
                    result = 40;
                    break;
                case 17:
                    result = 30;
                    break;
                case 18:
                    result = 20;
                    break;
                case 19:
                    result = 10;
                    break;
                case 20:
                    result = 5;
                    break;
                case 21:
                    result = 1;
                    break;
            }

            return result;
        }
    }
}
