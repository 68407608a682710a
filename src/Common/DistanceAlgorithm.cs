/*
 * Computes great-circle distances between latitude/longitude points.
 */
using System;

namespace Common
{
    public class DistanceAlgorithm
    {
        // Haversine distance in km between two points in degrees
        public static double DistanceBetweenPlaces(double lat1, double lon1, double lat2, double lon2)
        {
            double r = Math.PI / 180;
            double a = Math.Pow(Math.Sin((lat2 - lat1) * r / 2), 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Pow(Math.Sin((lon2 - lon1) * r / 2), 2);
            // 6371 km is the Earth's mean radius; one degree of latitude gives about 111.19 km.
            return 6371 * 2 * Math.Asin(Math.Sqrt(a));
        }
    }
}
