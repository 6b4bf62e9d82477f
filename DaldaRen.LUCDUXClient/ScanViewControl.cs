/*
 * Sizes a control placed on an ESRI ElementLayer so that it covers a square around a scan site on
 * the map. All five dependency properties share one change callback that recomputes the layer
 * envelope, and applying the template runs the same computation. The site comes from Location,
 * which is first passed through GPSToMars.ToMars when UseMarsProjection is true, and is then
 * projected to Web Mercator. The square's half-width shrinks with the cosine of Pitch.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using ESRI.ArcGIS.Client;
using ESRI.ArcGIS.Client.Geometry;
using ESRI.ArcGIS.Client.Symbols;
using ESRI.ArcGIS.Client.Projection;
using DaldaRen.Tools;

namespace DaldaRen.LUCDUXClient
{
    public class ScanViewControl : Control
    {
        public static readonly DependencyProperty ScanFromProperty = DependencyProperty.Register("ScanFrom", typeof(double), typeof(ScanViewControl), new FrameworkPropertyMetadata(330.0, new PropertyChangedCallback(OnPropertyChanged)));
        public static readonly DependencyProperty ScanToProperty = DependencyProperty.Register("ScanTo", typeof(double), typeof(ScanViewControl), new FrameworkPropertyMetadata(30.0, new PropertyChangedCallback(OnPropertyChanged)));
        public static readonly DependencyProperty PitchProperty = DependencyProperty.Register("Pitch", typeof(double), typeof(ScanViewControl), new FrameworkPropertyMetadata(0.0, new PropertyChangedCallback(OnPropertyChanged)));
        public static readonly DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(GeoLocation), typeof(ScanViewControl), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnPropertyChanged)));
        public static readonly DependencyProperty UseMarsProjectionProperty = DependencyProperty.Register("UseMarsProjection", typeof(bool), typeof(ScanViewControl), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnPropertyChanged)));
        static ScanViewControl()
        {
            // Makes WPF look up the default style keyed by this type, so the control's look comes
            // from a theme style for ScanViewControl rather than from Control's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ScanViewControl),
           new FrameworkPropertyMetadata(typeof(ScanViewControl)));
        }

        /// <summary>
        /// Projects longitude and latitude in degrees to Web Mercator coordinates for the envelope.
        /// </summary>
        private WebMercator _projection = new WebMercator();

        public ScanViewControl()
        {
            // Gives the control a zero-size envelope at the origin, so the layer has one to read
            // before the first real update runs.
            ElementLayer.SetEnvelope(this, new Envelope(0, 0, 0, 0));
        }

        public override void OnApplyTemplate()
        {
            // Recomputes the envelope when the template is applied, as well as on each property
            // change.
            UpdateScanView();
        }

        public double ScanFrom
        {
            get
            {
                return (double)GetValue(ScanFromProperty);
            }
            set
            {
                SetValue(ScanFromProperty, value);
            }
        }

        public double ScanTo
        {
            get
            {
                return (double)GetValue(ScanToProperty);
            }
            set
            {
                SetValue(ScanToProperty, value);
            }
        }

        public double Pitch
        {
            get
            {
                return (double)GetValue(PitchProperty);
            }
            set
            {
                SetValue(PitchProperty, value);
            }
        }

        public GeoLocation Location
        {
            get
            {
                return (GeoLocation)GetValue(LocationProperty);
            }
            set
            {
                SetValue(LocationProperty, value);
            }
        }

        public bool UseMarsProjection
        {
            get
            {
                return (bool)GetValue(UseMarsProjectionProperty);
            }
            set
            {
                SetValue(UseMarsProjectionProperty, value);
            }
        }

        /// <summary>
        /// All five properties share this callback, so a change to any of them reruns the full
        /// envelope computation.
        /// </summary>
        private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((ScanViewControl)sender).UpdateScanView();
        }

        private void UpdateScanView()
        {
            double lon = 0;
            double lat = 0;
            double r;
            // With no Location the center stays at longitude 0, latitude 0, which Web Mercator
            // maps to its origin.
            if (Location != null)
            {
                if (UseMarsProjection)
                {
                    var mars = GPSToMars.ToMars(Location);
                    lon = mars.Longitude;
                    lat = mars.Latitude;
                }
                else
                {
                    lon = Location.Longitude;
                    lat = Location.Latitude;
                }
            }
            // Half-width in projected meters. It is 30000 at Pitch 0, and at Pitch 60 it is 30000
            // * cos(60°) = 15000, so a steeper pitch gives a smaller square.
            r = 30000 * Math.Cos(Pitch * Math.PI / 180);
            var center = _projection.FromGeographic(new MapPoint(lon, lat)) as MapPoint;
            // Square of side 2r centered on the projected site: with r = 15000 around (x, y) it
            // spans x-15000 to x+15000 and y-15000 to y+15000.
            ElementLayer.SetEnvelope(this, new Envelope(center.X - r, center.Y - r, center.X + r, center.Y + r));
        }
    }
}
