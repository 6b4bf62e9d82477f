using System;
using ESRI.ArcGIS.Client.Geometry;

namespace DaldaRen.Tools
{
    public static class GeoHelper
    {
        public const double EarthRadius = 6378137;

        /// <summary>
        /// Degrees of latitude per metre.
        /// </summary>
        public static double AnglePerMeter
        {
            get { return 180 / (Math.PI * EarthRadius); }
        }

        /// <summary>
        /// Degrees of longitude per metre at the given latitude.
        /// </summary>
        public static double GetOneMeterPerAngleByLatitude(double latitude)
        {
            return AnglePerMeter / Math.Cos(latitude * Math.PI / 180);
        }

        /// <summary>
        /// Great-circle distance in kilometres.
        /// </summary>
        public static double GetDistance(GeoLocation from, GeoLocation to)
        {
            double lat1 = from.Latitude * Math.PI / 180, lat2 = to.Latitude * Math.PI / 180;
            double dLat = lat2 - lat1, dLon = (to.Longitude - from.Longitude) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)) * EarthRadius / 1000;
        }

        public static string GetLocationStringFormat(GeoLocation loc)
        {
            return string.Format("{0:F5}{1} {2:F5}{3} {4:F0}m", Math.Abs(loc.Longitude), loc.Longitude < 0 ? "W" : "E", Math.Abs(loc.Latitude), loc.Latitude < 0 ? "S" : "N", loc.Altitude);
        }

        public static MapPoint lonLat2MercatorMapPoint(GeoLocation loc)
        {
            return new ESRI.ArcGIS.Client.Projection.WebMercator().FromGeographic(new MapPoint(loc.Longitude, loc.Latitude)) as MapPoint;
        }
    }

    /// <summary>
    /// WGS-84 to the GCJ-02 offset grid that the Chinese map sources use.
    /// </summary>
    public static class GPSToMars
    {
        const double a = 6378245.0;
        const double ee = 0.00669342162296594323;

        public static GeoLocation ToMars(GeoLocation loc)
        {
            Transform(loc.Latitude, loc.Longitude, out double lat, out double lon);
            return new GeoLocation { Longitude = lon, Latitude = lat, Altitude = loc.Altitude };
        }

        public static void Transform(double wgLat, double wgLon, out double mgLat, out double mgLon)
        {
            if (OutOfChina(wgLat, wgLon))
            {
                mgLat = wgLat;
                mgLon = wgLon;
                return;
            }
            double dLat = TransformLat(wgLon - 105.0, wgLat - 35.0);
            double dLon = TransformLon(wgLon - 105.0, wgLat - 35.0);
            double radLat = wgLat / 180.0 * Math.PI;
            double magic = Math.Sin(radLat);
            magic = 1 - ee * magic * magic;
            double sqrtMagic = Math.Sqrt(magic);
            dLat = (dLat * 180.0) / ((a * (1 - ee)) / (magic * sqrtMagic) * Math.PI);
            dLon = (dLon * 180.0) / (a / sqrtMagic * Math.Cos(radLat) * Math.PI);
            mgLat = wgLat + dLat;
            mgLon = wgLon + dLon;
        }

        static bool OutOfChina(double lat, double lon)
        {
            return lon < 72.004 || lon > 137.8347 || lat < 0.8293 || lat > 55.8271;
        }

        static double TransformLat(double x, double y)
        {
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * Math.PI) + 40.0 * Math.Sin(y / 3.0 * Math.PI)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * Math.PI) + 320 * Math.Sin(y * Math.PI / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        static double TransformLon(double x, double y)
        {
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * Math.PI) + 40.0 * Math.Sin(x / 3.0 * Math.PI)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * Math.PI) + 300.0 * Math.Sin(x / 30.0 * Math.PI)) * 2.0 / 3.0;
            return ret;
        }
    }
}
