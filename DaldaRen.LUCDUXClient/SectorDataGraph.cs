/*
 * Draws a scan's calculated lidar readings as heat map columns, placed either around the scan site
 * on the map or as a vertical cross-section. Changing the display mode, algorithm, range limit,
 * heading adjustment or projection choice calls UpdateGraph, which asks the attached DataLoader
 * for calculated data of the current Algrithm over the scan's StartAt to EndAt range. The loader's
 * events then drive the graph. Download begin and end suspend and resume requests, and
 * calculated-data begin clears the heat map and holds its redraws. Each loaded event adds one
 * column, and calculated-data end releases the redraws. Nothing is requested until both ScanInfo
 * and DataLoader are set.
 */
using Microsoft.Research.DynamicDataDisplay.DataSources;
using System;
using System.Linq;
using System.Windows;
using Microsoft.Research.DynamicDataDisplay.ViewportRestrictions;
using ESRI.ArcGIS.Client.Geometry;
using ESRI.ArcGIS.Client.Projection;
using DaldaRen.Tools;

namespace DaldaRen.LUCDUXClient
{
    public class SectorDataGraph : DaldaRen.Controls.WPF.Heatmap
    {
        public static readonly DependencyProperty UseMarsProjectionProperty = DependencyProperty.Register("UseMarsProjection", typeof(bool), typeof(SectorDataGraph), new FrameworkPropertyMetadata(true, OnUseMarsProjectionPropertyChanged));
        public static readonly DependencyProperty ScanInfoProperty = DependencyProperty.Register("ScanInfo", typeof(Scan), typeof(SectorDataGraph), new FrameworkPropertyMetadata(null, OnScanInfoPropertyPropertyChanged));
        public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register("DisplayMode", typeof(SectorDataGraphDisplayMode), typeof(SectorDataGraph), new FrameworkPropertyMetadata(SectorDataGraphDisplayMode.Horizontal, OnDisplayModePropertyChanged));
        public static readonly DependencyProperty AlgrithmProperty = DependencyProperty.Register("Algrithm", typeof(Algrithm), typeof(SectorDataGraph), new FrameworkPropertyMetadata(Algrithm.G1, OnAlgrithmPropertyChanged));
        /// <summary>
        /// Distance limit in the same unit as the loader's Resolution; it is applied only while
        /// EnableRangeLimit is true.
        /// </summary>
        public static readonly DependencyProperty RangeLimitationProperty = DependencyProperty.Register("RangeLimitation", typeof(double), typeof(SectorDataGraph), new FrameworkPropertyMetadata((double)0, OnRangeLimitationPropertyChanged));
        public static readonly DependencyProperty EnableRangeLimitProperty = DependencyProperty.Register("EnableRangeLimit", typeof(bool), typeof(SectorDataGraph), new FrameworkPropertyMetadata(false, EnableRangeLimitPropertyChanged));
        /// <summary>
        /// Degrees added to every column's reported heading before the column is placed.
        /// </summary>
        public static readonly DependencyProperty HeadingAdjustProperty = DependencyProperty.Register("HeadingAdjust", typeof(float), typeof(SectorDataGraph), new PropertyMetadata((float)0, OnHeadingAdjustPropertyChanged));
        public static readonly DependencyProperty RawDatasProperty = DependencyProperty.Register("RawDatas", typeof(ObservableDataSource<LidarRawData>), typeof(SectorDataGraph), new FrameworkPropertyMetadata(null, OnRawDatasPropertyChanged));

        private PMTracer.DataLoader _dataLoader;

        private double _rangeLimitation;
        private bool _isRangeLimit;

        private Scan _scan;
        private Algrithm _algrithm;

        private Point _centerPoint;

        private float _headingAdjust = 0;

        public event EventHandler<ScanInfoChangedEventArgs> ScanInfoChanged;

        /// <summary>
        /// While _suspendUpdate is true, UpdateGraph only records in _needUpdate that a load was
        /// asked for. ResumeUpdate then issues a single load, however many requests were deferred.
        /// </summary>
        private bool _suspendUpdate = false;
        private bool _needUpdate = false;

        private WebMercator _projection = new WebMercator();

        public SectorDataGraph()
        {
            // Each instance gets its own data source, since the property's registered default is
            // null.
            RawDatas = new ObservableDataSource<LidarRawData>();
        }

        public bool UseMarsProjection
        {
            get { return (bool)GetValue(UseMarsProjectionProperty); }
            set { SetValue(UseMarsProjectionProperty, value); }
        }

        private static void OnUseMarsProjectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SectorDataGraph)d).OnUseMarsProjectionChanged();
        }

        private void OnUseMarsProjectionChanged()
        {
            // Queued on the dispatcher. Suspend, update and resume together produce exactly one
            // load, issued by ResumeUpdate once the flag is cleared. During a download the flag
            // stays set, so the load waits for the download's end.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var wasSuspended = _suspendUpdate;
                SuspendUpdate();
                UpdateGraph();
                if (!wasSuspended)
                    ResumeUpdate();
            }));
        }

        public Scan ScanInfo
        {
            get { return (Scan)GetValue(ScanInfoProperty); }
            set { SetValue(ScanInfoProperty, value); }
        }

        private static void OnScanInfoPropertyPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataGraph)sender).OnScanInfoChanged(args.NewValue as Scan);
        }

        private void OnScanInfoChanged(Scan scan)
        {
            // Stores the scan and projects its location to Web Mercator. A null scan leaves the
            // previous center point in place, and listeners are notified either way, receiving
            // null in that case.
            _scan = scan;
            if (_scan != null)
            {
                if (UseMarsProjection)
                {
                    var mars = GPSToMars.ToMars(_scan.Location);
                    var projected = _projection.FromGeographic(new MapPoint(mars.Longitude, mars.Latitude)) as MapPoint;
                    _centerPoint = new Point(projected.X, projected.Y);
                }
                else
                {
                    var projected = _projection.FromGeographic(new MapPoint(_scan.Location.Longitude, _scan.Location.Latitude)) as MapPoint;
                    _centerPoint = new Point(projected.X, projected.Y);
                }
            }
            NotifyScanInfoChanged(_scan);
        }

        private SectorDataGraphDisplayMode _displayMode = SectorDataGraphDisplayMode.Horizontal;

        public SectorDataGraphDisplayMode DisplayMode
        {
            get { return (SectorDataGraphDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        private static void OnDisplayModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataGraph)sender).OnDisplayModeChanged((SectorDataGraphDisplayMode)(args.NewValue));
        }

        private void OnDisplayModeChanged(SectorDataGraphDisplayMode newMode)
        {
            _displayMode = newMode;
            UpdateGraph();
        }

        public Algrithm Algrithm
        {
            get { return (Algrithm)GetValue(AlgrithmProperty); }
            set { SetValue(AlgrithmProperty, value); }
        }

        private static void OnAlgrithmPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataGraph)sender).OnAlgrithmChanged((Algrithm)(args.NewValue));
        }

        private void OnAlgrithmChanged(Algrithm algrithm)
        {
            _algrithm = algrithm;
            UpdateGraph();
        }

        public double RangeLimitation
        {
            get { return (double)GetValue(RangeLimitationProperty); }
            set { SetValue(RangeLimitationProperty, value); }
        }

        private static void OnRangeLimitationPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataGraph)sender).OnRangeLimitationChanged((double)args.NewValue);
        }

        private void OnRangeLimitationChanged(double rangeLimitation)
        {
            _rangeLimitation = rangeLimitation;
            UpdateGraph();
        }

        public bool EnableRangeLimit
        {
            get { return (bool)GetValue(EnableRangeLimitProperty); }
            set { SetValue(EnableRangeLimitProperty, value); }
        }

        public static void EnableRangeLimitPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataGraph)sender).OnEnableRangeLimitChanged((bool)args.NewValue);
        }

        private void OnEnableRangeLimitChanged(bool enableRangeLimit)
        {
            _isRangeLimit = enableRangeLimit;
            UpdateGraph();
        }

        /// <summary>
        /// Heading of the first column in Vertical mode, NaN until that column arrives. It is reset
        /// when a calculated-data load ends, so the next load picks its own reference.
        /// </summary>
        private float _firstDataHeading = float.NaN;


        public float HeadingAdjust
        {
            get { return (float)GetValue(HeadingAdjustProperty); }
            set { SetValue(HeadingAdjustProperty, value); }
        }


        private static void OnHeadingAdjustPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataGraph)sender).OnHeadingAdjustChanged((float)(args.NewValue));
        }

        private void OnHeadingAdjustChanged(float newValue)
        {
            _headingAdjust = newValue;
            UpdateGraph();
        }

        public ObservableDataSource<LidarRawData> RawDatas
        {
            get { return (ObservableDataSource<LidarRawData>)GetValue(RawDatasProperty); }
            set { SetValue(RawDatasProperty, value); }
        }

        private static void OnRawDatasPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataGraph)sender).OnRawDatasChanged(args.OldValue as ObservableDataSource<LidarRawData>, args.NewValue as ObservableDataSource<LidarRawData>);
        }

        private void OnRawDatasChanged(ObservableDataSource<LidarRawData> oldData, ObservableDataSource<LidarRawData> newData)
        {

        }

        public PMTracer.DataLoader DataLoader
        {
            get { return _dataLoader; }
            set
            {
                // Setting the same loader again does nothing; a different one goes to
                // OnDataLoaderChanged, which moves the event subscriptions.
                if (_dataLoader != value)
                {
                    var oldLoader = _dataLoader;
                    _dataLoader = value;
                    OnDataLoaderChanged(oldLoader, _dataLoader);
                }
            }
        }

        protected virtual void OnDataLoaderChanged(PMTracer.DataLoader oldLoader, PMTracer.DataLoader newLoader)
        {
            // Unhooking the old loader stops its later events from suspending this graph or adding
            // columns to it.
            if (oldLoader != null)
            {
                oldLoader.DownloadingDataBegin -= OnLoadDataBegin;
                oldLoader.DownloadingDataEnd -= OnLoadDataEnd;
                oldLoader.LoadingCaculatedDataBegin -= OnLoadingCaculatedDataBegin;
                oldLoader.LoadingCaculatedDataEnd -= OnLoadingCaculatedDataEnd;
                oldLoader.CaculatedDataLoaded -= OnCaculatedDataLoaded;
            }
            if (newLoader != null)
            {
                newLoader.DownloadingDataBegin += OnLoadDataBegin;
                newLoader.DownloadingDataEnd += OnLoadDataEnd;
                newLoader.LoadingCaculatedDataBegin += OnLoadingCaculatedDataBegin;
                newLoader.LoadingCaculatedDataEnd += OnLoadingCaculatedDataEnd;
                newLoader.CaculatedDataLoaded += OnCaculatedDataLoaded;
            }
        }

        public void SuspendUpdate()
        {
            _suspendUpdate = true;
        }

        public void UpdateGraph()
        {
            if (_suspendUpdate)
            {
                _needUpdate = true;
                return;
            }
            _needUpdate = false;
            // Without a scan or a loader there is no time range or source, so the request is
            // skipped, and it is not kept as a deferred one.
            if (_scan != null && _dataLoader != null)
            {
                _dataLoader.LoadCaculatedDataAsync(Algrithm, new PMTracer.DateTimeRange
                {
                    Min = _scan.StartAt,
                    Max = _scan.EndAt
                });
            }
        }

        public void ResumeUpdate()
        {
            // The flag is cleared before calling UpdateGraph; otherwise the call would just defer
            // again.
            _suspendUpdate = false;
            if (_needUpdate)
            {
                UpdateGraph();
            }
        }

        private void OnLoadDataBegin(object sender, EventArgs e)
        {
            // Requests made while data is downloading are deferred, not dropped.
            SuspendUpdate();
        }

        private void OnLoadDataEnd(object sender, EventArgs e)
        {
            // Resumes on the dispatcher thread and waits for it, so any deferred load is issued
            // before the loader's end event returns.
            Dispatcher.Invoke(new Action(() =>
            {
                ResumeUpdate();
            }));
        }

        private void OnLoadingCaculatedDataBegin(object sender, EventArgs e)
        {
            // Waits for the dispatcher, so the heat map is empty before the load's first column.
            Dispatcher.Invoke(new Action(() =>
            {
                // Empties the heat map for the new load and holds its redraws until
                // OnLoadingCaculatedDataEnd resumes them.
                DataSource.Clear();
                DataSource.SuspendUpdate();
            }));
        }

        private void OnLoadingCaculatedDataEnd(object sender, EventArgs e)
        {
            // Reset on the raising thread, so the next load's first vertical column becomes the
            // new reference heading.
            _firstDataHeading = float.NaN;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                DataSource.ResumeUpdate();
            }));
        }

        private void OnCaculatedDataLoaded(object sender, PMTracer.NotifyCaculatedDataEventArgs e)
        {
            // Columns that arrive while no scan is set are dropped. The scan is read once, so
            // clearing it meanwhile does not affect this column.
            var scan = _scan;
            if (scan == null) return;
            var resolution = e.Resolution;
            var values = e.Data.ToFloatArray().ToDoubleArray();
            Point[] pts = null;
            // Reported heading plus HeadingAdjust, in degrees. For example, 350 with an adjustment
            // of 20 gives 370, which the trigonometry below treats like 10.
            var heading = e.Heading + _headingAdjust;
            if (_isRangeLimit)
            {
                // Keeps only the cells within RangeLimitation. With 100 values at resolution 30
                // (3000 in total), a limit of 1000 keeps (int)(1000/30) = 33 points, a limit of
                // 5000 keeps all 100, and a limit of 0 keeps none.
                pts = new Point[_rangeLimitation > values.Length * resolution ? values.Length : (int)(_rangeLimitation / resolution)];
            }
            else
            {
                pts = new Point[values.Length];
            }
            if (_displayMode == SectorDataGraphDisplayMode.Vertical)
            {
                if (float.IsNaN(_firstDataHeading))
                    _firstDataHeading = heading;
                float pitch = e.Pitch;
                var diffHeading = Math.Abs(heading - _firstDataHeading);
                // A column more than 90 and less than 270 degrees away from the first one points
                // the other way, so its pitch is mirrored to 180 - pitch and it is drawn on the
                // left. For example, first heading 10, heading 190 and pitch 30 give a difference
                // of 180 and a pitch of 150.
                if (diffHeading > 90f && diffHeading < 270f && pitch < 90f)
                {
                    pitch = 180f - pitch;
                }
                for (int i = 0; i < pts.Length; i++)
                {
                    // Cell i sits at distance (i + 1) * resolution along the beam, split into
                    // horizontal x and height y. With resolution 30 and pitch 30, the first cell
                    // lands at (25.98, 15).
                    var r = (i + 1) * resolution;
                    pts[i] = new Point(r * Math.Cos(pitch * Math.PI / 180), r * Math.Sin(pitch * Math.PI / 180));
                }
            }
            else
            {
                // Turns a compass heading, clockwise from north, into a math angle,
                // counterclockwise from east. Heading 0 gives 450 degrees, pointing north, and
                // heading 90 gives 360, pointing east.
                var angle = (360.0 - heading + 90.0) * Math.PI / 180;
                // pts is the same array that AddColumn receives below; the dispatcher writes its
                // elements before AddColumn runs.
                Dispatcher.Invoke(new Action(() =>
                {
                    if (UseMarsProjection)
                    {
                        var location = GPSToMars.ToMars(scan.Location);
                        for (int i = 0; i < pts.Length; i++)
                        {
                            // Ground distance of cell i is the beam distance times the cosine of
                            // the column's pitch, so at pitch 60 and resolution 30 the first cell
                            // is 15 away.
                            var r = (i + 1) * resolution * Math.Cos(e.Pitch * Math.PI / 180);
                            // Offsets the converted site by the east and north parts of that
                            // distance, scaled to degrees by the GeoHelper factors for longitude
                            // at the site's latitude and for latitude, then projects the result to
                            // Web Mercator.
                            var pt = new MapPoint(location.Longitude + r * Math.Cos(angle) * GeoHelper.GetOneMeterPerAngleByLatitude(location.Latitude), location.Latitude + r * Math.Sin(angle) * GeoHelper.AnglePerMeter);
                            var projected = _projection.FromGeographic(pt) as MapPoint;
                            pts[i] = new Point(projected.X, projected.Y);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < pts.Length; i++)
                        {
                            var r = (i + 1) * resolution * Math.Cos(e.Pitch * Math.PI / 180);
                            // Same placement as above, but around the unconverted scan location.
                            var pt = new MapPoint(scan.Location.Longitude + r * Math.Cos(angle) * GeoHelper.GetOneMeterPerAngleByLatitude(scan.Location.Latitude), scan.Location.Latitude + r * Math.Sin(angle) * GeoHelper.AnglePerMeter);
                            var projected = _projection.FromGeographic(pt) as MapPoint;
                            pts[i] = new Point(projected.X, projected.Y);
                        }
                    }
                }));
            }
            // Values are trimmed to the point count, so a range limit also drops the readings of
            // the far cells.
            DataSource.AddColumn(pts, values.Take(pts.Length).ToArray());
        }

        public double? GetDataByLocation(double longitude, double latitude)
        {
            return null;
        }

        private void NotifyScanInfoChanged(Scan info)
        {
            // Raises ScanInfoChanged with the current scan, which can be null, only when there is
            // a subscriber.
            if (ScanInfoChanged != null)
            {
                ScanInfoChanged(this, new ScanInfoChangedEventArgs { ScanInfo = info });
            }
        }
    }

    /// <summary>
    /// Carries the scan that ScanInfo was just set to, or null when it was cleared.
    /// </summary>
    public class ScanInfoChangedEventArgs : EventArgs
    {
        public Scan ScanInfo { get; set; }
    }
}
