// Stand-in for the geometry and projection part of the ESRI ArcGIS WPF client (not served by any
// registry here): only the members this program calls. The Web Mercator maths is real.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ESRI.ArcGIS.Client.Geometry
{
    public abstract class Geometry
    {
        public abstract Envelope Extent { get; }

        /// <summary>
        /// An envelope crossing the 180° meridian of Web Mercator comes back as two rings, one on
        /// each side; any other geometry comes back as it is.
        /// </summary>
        public static Geometry NormalizeCentralMeridian(Geometry geometry)
        {
            var env = geometry as Envelope;
            const double half = 20037508.342789244;
            if (env == null || (env.XMin >= -half && env.XMax <= half))
                return geometry;
            double xMin = Wrap(env.XMin, half), xMax = Wrap(env.XMax, half);
            var polygon = new Polygon();
            polygon.Rings.Add(new PointCollection { new MapPoint(xMin, env.YMin), new MapPoint(half, env.YMax) });
            polygon.Rings.Add(new PointCollection { new MapPoint(-half, env.YMin), new MapPoint(xMax, env.YMax) });
            return polygon;
        }

        static double Wrap(double x, double half)
        {
            var w = (x + half) % (2 * half);
            return (w < 0 ? w + 2 * half : w) - half;
        }
    }

    public class MapPoint : Geometry
    {
        public MapPoint() { }
        public MapPoint(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public override Envelope Extent { get { return new Envelope(X, Y, X, Y); } }
    }

    public class Envelope : Geometry
    {
        public Envelope() { XMin = YMin = XMax = YMax = double.NaN; }
        public Envelope(double xmin, double ymin, double xmax, double ymax)
        {
            XMin = xmin; YMin = ymin; XMax = xmax; YMax = ymax;
        }
        public double XMin { get; set; }
        public double YMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }
        public double Width { get { return XMax - XMin; } }
        public double Height { get { return YMax - YMin; } }
        public MapPoint GetCenter() { return new MapPoint((XMin + XMax) / 2, (YMin + YMax) / 2); }
        public override Envelope Extent { get { return this; } }
    }

    public class PointCollection : ObservableCollection<MapPoint>
    {
        public PointCollection() { }
        public PointCollection(IEnumerable<MapPoint> points) : base(points) { }
    }

    public class Polygon : Geometry
    {
        public ObservableCollection<PointCollection> Rings { get; } = new ObservableCollection<PointCollection>();
        public override Envelope Extent { get { return ExtentOf(Rings); } }

        internal static Envelope ExtentOf(IEnumerable<PointCollection> parts)
        {
            var env = new Envelope(double.MaxValue, double.MaxValue, double.MinValue, double.MinValue);
            foreach (var part in parts)
                foreach (var p in part)
                {
                    env.XMin = Math.Min(env.XMin, p.X); env.YMin = Math.Min(env.YMin, p.Y);
                    env.XMax = Math.Max(env.XMax, p.X); env.YMax = Math.Max(env.YMax, p.Y);
                }
            return env;
        }
    }

    public class Polyline : Geometry
    {
        public ObservableCollection<PointCollection> Paths { get; } = new ObservableCollection<PointCollection>();
        public override Envelope Extent { get { return Polygon.ExtentOf(Paths); } }
    }
}

namespace ESRI.ArcGIS.Client.Projection
{
    using ESRI.ArcGIS.Client.Geometry;

    /// <summary>
    /// Spherical Web Mercator (EPSG:3857).
    /// </summary>
    public class WebMercator
    {
        const double R = 6378137;

        public Geometry FromGeographic(Geometry geographic)
        {
            var p = geographic as MapPoint;
            if (p != null)
                return new MapPoint(R * p.X * Math.PI / 180, R * Math.Log(Math.Tan(Math.PI / 4 + p.Y * Math.PI / 360))) { Z = p.Z };
            var e = geographic as Envelope;
            if (e != null)
            {
                var a = (MapPoint)FromGeographic(new MapPoint(e.XMin, e.YMin));
                var b = (MapPoint)FromGeographic(new MapPoint(e.XMax, e.YMax));
                return new Envelope(a.X, a.Y, b.X, b.Y);
            }
            throw new NotSupportedException();
        }

        public Geometry ToGeographic(Geometry mercator)
        {
            var p = mercator as MapPoint;
            if (p != null)
                return new MapPoint(p.X / R * 180 / Math.PI, (2 * Math.Atan(Math.Exp(p.Y / R)) - Math.PI / 2) * 180 / Math.PI) { Z = p.Z };
            var e = mercator as Envelope;
            if (e != null)
            {
                var a = (MapPoint)ToGeographic(new MapPoint(e.XMin, e.YMin));
                var b = (MapPoint)ToGeographic(new MapPoint(e.XMax, e.YMax));
                return new Envelope(a.X, a.Y, b.X, b.Y);
            }
            throw new NotSupportedException();
        }
    }
}

namespace ESRI.ArcGIS.Client.Bing
{
    using ESRI.ArcGIS.Client.Geometry;
    using ESRI.ArcGIS.Client.Projection;

    public static class Transform
    {
        public static MapPoint GeographicToWebMercator(MapPoint point)
        {
            return (MapPoint)new WebMercator().FromGeographic(point);
        }

        public static MapPoint WebMercatorToGeographic(MapPoint point)
        {
            return (MapPoint)new WebMercator().ToGeographic(point);
        }
    }
}
