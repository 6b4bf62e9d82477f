/*
 * Overlays a 2D plotter on an ArcGIS map and keeps the plotter's visible data rectangle equal to
 * the map extent, so the horizontal and vertical sector graphs are drawn in map units. Dependency
 * properties pass the palette, the sample scan and the data loader on to both graphs, and the
 * chosen Algrithm sets the shared palette's value range. Loader events are posted through
 * Dispatcher.BeginInvoke, so their handlers run on the UI thread in the order they were posted.
 * These handlers update one label graphic at the scan location with download and calculation
 * progress, and the end of a download redraws the horizontal graph. ImportTaregets reads a text
 * file of outlines into the targets layer, and OnApplyTemplate must run before any callback or
 * event that touches Map, the layers or the plotter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using ESRI.ArcGIS.Client;
using ESRI.ArcGIS.Client.Bing;
using ESRI.ArcGIS.Client.Geometry;
using ESRI.ArcGIS.Client.Symbols;
using DaldaRen.Controls.WPF;
using DaldaRen.LUCDUXClient;
using DaldaRen.Tools;
using Microsoft.Research.DynamicDataDisplay;
using Microsoft.Research.DynamicDataDisplay.Charts;
using Microsoft.Research.DynamicDataDisplay.DataSources;
using System.IO;
using System.Windows.Media;
using PMTracer;

namespace AreaUI
{
    /// <summary>
    /// PART_Map, PART_Plotter and PART_SampleLableLayer are looked up by name in OnApplyTemplate.
    /// The layers keyed "mapLayer" and "targetsLayer" are taken from the map's own layer collection
    /// instead, so the map in the template must define both keys.
    /// </summary>
    [TemplatePart(Name = "PART_Map", Type = typeof(Map))]
    [TemplatePart(Name = "PART_Plotter", Type = typeof(Plotter2D))]
    [TemplatePart(Name = "PART_SampleLableLayer", Type = typeof(GraphicsLayer))]
    public class DataGraphView : Control
    {
        /// <summary>
        /// Its Visible rectangle is rewritten on every extent change and extent-changing event of
        /// the map.
        /// </summary>
        Plotter2D _plotter;
        /// <summary>
        /// Marker symbol resource used for the progress label graphic; it is set once
        /// OnApplyTemplate has run.
        /// </summary>
        ESRI.ArcGIS.Client.Symbols.MarkerSymbol _scanSampleSymbol;
        /// <summary>
        /// Holds the single progress label graphic, and is also what CustomLablesLayer returns.
        /// </summary>
        GraphicsLayer _sampleLablesLayer;
        GraphicsLayer _customLablesLayer;
        /// <summary>
        /// Layer keyed "targetsLayer" in the map; every imported outline and its label are added
        /// here.
        /// </summary>
        GraphicsLayer _targetsLayer;
        /// <summary>
        /// Backing field for DataLoader; replacing it moves all six event subscriptions from the
        /// old loader to the new one.
        /// </summary>
        DataLoader _dataLoader;
        #region 依赖属性
        /// <summary>
        /// OnApplyTemplate overwrites this with the template's PART_Map, so a value set earlier
        /// does not survive template application.
        /// </summary>
        public static readonly DependencyProperty MapProperty = DependencyProperty.Register("Map", typeof(Map), typeof(DataGraphView), new PropertyMetadata(null));
        /// <summary>
        /// Not created by this control; it must be assigned before Palette, Sample or DataLoader
        /// change, because those handlers dereference it.
        /// </summary>
        public static readonly DependencyProperty HorizontalGraphProperty = DependencyProperty.Register("HorizontalGraph", typeof(SectorDataGraph), typeof(DataGraphView), new PropertyMetadata(null));
        public static readonly DependencyProperty VerticalGraphProperty = DependencyProperty.Register("VerticalGraph", typeof(SectorDataGraph), typeof(DataGraphView), new PropertyMetadata(null));
        /// <summary>
        /// A change pushes the same palette instance to both graphs, so a later range change
        /// through Algrithm affects both.
        /// </summary>
        public static readonly DependencyProperty PaletteProperty = DependencyProperty.Register("Palette", typeof(IRangePalette), typeof(DataGraphView), new PropertyMetadata(null, OnPalettePropertyChanged));
        public static readonly DependencyProperty DataOpacityProperty = DependencyProperty.Register("DataOpacity", typeof(double), typeof(DataGraphView), new PropertyMetadata(0.6));
        /// <summary>
        /// Change callbacks do not fire for the default value, so Bing_Hybrid is pushed to the tile
        /// layer only after a real change to MapStyle.
        /// </summary>
        public static readonly DependencyProperty MapStyleProperty = DependencyProperty.Register("MapStyle", typeof(MapStyle), typeof(DataGraphView), new FrameworkPropertyMetadata(MapStyle.Bing_Hybrid, MapStylePropertyChanged));
        /// <summary>
        /// As with MapStyle, the default Intensity range is applied only when the value changes and
        /// a Palette exists at that moment.
        /// </summary>
        public static readonly DependencyProperty AlgrithmProperty = DependencyProperty.Register("Algrithm", typeof(Algrithm), typeof(DataGraphView), new FrameworkPropertyMetadata(Algrithm.Intensity, OnAlgrithmPropertyChanged));
        public static readonly DependencyProperty EnableRangeLimitationProperty = DependencyProperty.Register("EnableRangeLimitation", typeof(bool), typeof(DataGraphView), new FrameworkPropertyMetadata(false));
        public static readonly DependencyProperty RangeLimitProperty = DependencyProperty.Register("RangeLimit", typeof(double), typeof(DataGraphView), new FrameworkPropertyMetadata(0d));
        /// <summary>
        /// A new Scan goes to both graphs' ScanInfo; the loader handlers later read
        /// HorizontalGraph.ScanInfo.Location to position the progress label.
        /// </summary>
        public static readonly DependencyProperty SampleProperty = DependencyProperty.Register("Sample", typeof(Scan), typeof(DataGraphView), new FrameworkPropertyMetadata(null, OnSamplePropertyChanged));
        public static readonly DependencyProperty RawDatasProperty = DependencyProperty.Register("RawDatas", typeof(ObservableDataSource<LidarRawData>), typeof(DataGraphView), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// The default must be a float literal, because a default value of another type makes
        /// DependencyProperty.Register throw.
        /// </summary>
        public static readonly DependencyProperty HeadingAdjustProperty = DependencyProperty.Register("HeadingAdjust", typeof(float), typeof(DataGraphView), new PropertyMetadata(0.0f));
        #endregion
        #region 初始化
        static DataGraphView()
        {
            // Ties the control to the default style keyed by its own type, which is where the
            // template with the named parts comes from.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGraphView), new FrameworkPropertyMetadata(typeof(DataGraphView)));
        }

        public DataGraphView()
        {
            // Created per instance here, not as a metadata default, because a default object in
            // metadata would be one instance shared by every control.
            RawDatas = new ObservableDataSource<LidarRawData>();
        }

        /// <summary>
        /// Finds the map, the plotter over it and the sample label layer, and follows the map's
        /// extent and its tile layer's failure.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // After the base call, each part is found by name. Casts with as give null on a
            // mismatch, and the map's event subscriptions below then fail if PART_Map is missing.
            base.OnApplyTemplate();
            Map = Template.FindName("PART_Map", this) as Map;
            _plotter = Template.FindName("PART_Plotter", this) as Plotter2D;
            _sampleLablesLayer = Template.FindName("PART_SampleLableLayer", this) as GraphicsLayer;
            _targetsLayer = Map.Layers["targetsLayer"] as GraphicsLayer;
            _scanSampleSymbol = FindResource("ScanSampleSymbol") as ESRI.ArcGIS.Client.Symbols.MarkerSymbol;
            Map.ExtentChanged += map_ExtentChanged;
            Map.ExtentChanging += map_ExtentChanging;
            Map.Layers["mapLayer"].InitializationFailed += DataGraphView_InitializationFailed;
        }

        /// <summary>
        /// The equality check means that assigning the same loader again does not detach and
        /// reattach its handlers.
        /// </summary>
        public DataLoader DataLoader
        {
            get { return _dataLoader; }
            set
            {
                if (_dataLoader != value)
                {
                    DataLoader oldLoader = _dataLoader;
                    _dataLoader = value;
                    OnDataLoaderChanged(oldLoader, _dataLoader);
                }
            }
        }

        /// <summary>
        /// Returns the layer holding the progress label, and is null until the template has been
        /// applied.
        /// </summary>
        public GraphicsLayer CustomLablesLayer { get { return _sampleLablesLayer; } }


        /// <summary>
        /// By the time this runs the field already holds newLoader, so both graphs get the new
        /// loader. A null new loader only detaches the old one.
        /// </summary>
        private void OnDataLoaderChanged(DataLoader oldLoader, DataLoader newLoader)
        {
            HorizontalGraph.DataLoader = newLoader;
            VerticalGraph.DataLoader = _dataLoader;

            // Detaching the old loader stops its events from moving the shared label once another
            // loader is in use.
            if (oldLoader != null)
            {
                oldLoader.DownloadingDataBegin -= _dataLoader_DownloadingDataBegin;
                oldLoader.DownloadingDataEnd -= _dataLoader_DownloadingDataEnd;
                oldLoader.DownLoadingRawDataProgressChanged -= _dataLoader_DownLoadingRawDataProgressChanged;
                oldLoader.LoadingCaculatedDataBegin -= _dataLoader_LoadingCaculatedDataBegin;
                oldLoader.LoadingCaculatedDataEnd -= _dataLoader_LoadingCaculatedDataEnd;
                oldLoader.CaculatedDataLoaded -= _dataLoader_CaculatedDataLoaded;
            }

            if (newLoader != null)
            {
                newLoader.DownloadingDataBegin += _dataLoader_DownloadingDataBegin;
                newLoader.DownloadingDataEnd += _dataLoader_DownloadingDataEnd;
                newLoader.DownLoadingRawDataProgressChanged += _dataLoader_DownLoadingRawDataProgressChanged;
                newLoader.LoadingCaculatedDataBegin += _dataLoader_LoadingCaculatedDataBegin;
                newLoader.LoadingCaculatedDataEnd += _dataLoader_LoadingCaculatedDataEnd;
                newLoader.CaculatedDataLoaded += _dataLoader_CaculatedDataLoaded;
                
            }
        }

        /// <summary>
        /// Requires the template to contain a TextBlock named txtLoadMapFailed; it is only made
        /// visible, never hidden again here.
        /// </summary>
        private void DataGraphView_InitializationFailed(object sender, EventArgs e)
        {
            (Template.FindName("txtLoadMapFailed", this) as TextBlock).Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Fires once the extent settles; together with ExtentChanging the plotter follows the map
        /// both during and after a pan or zoom.
        /// </summary>
        private void map_ExtentChanged(object sender, ExtentEventArgs e)
        {
            UpdatePlotterDomain(e.NewExtent);
        }
        private void map_ExtentChanging(object sender, ExtentEventArgs e)
        {
            UpdatePlotterDomain(e.NewExtent);
        }

        /// <summary>
        /// On wrap-around the normalized extent can come back as a polygon of two rings. The
        /// minimum is taken from ring 0 and the maximum from ring 1, seeded from NaN so the first
        /// point always wins. That envelope, else the raw one, is applied to the plotter below.
        /// </summary>
        private void UpdatePlotterDomain(Envelope e)
        {
            // The map has no extent until it is initialized, and in that case the plotter is left
            // as it is.
            if (Map.Extent != null)
            {
                Envelope env = e;
                if (Map.WrapAroundIsActive)
                {
                    // When the extent crosses the date line the normalized result is a polygon,
                    // otherwise an envelope.
                    ESRI.ArcGIS.Client.Geometry.Geometry modGeometry = ESRI.ArcGIS.Client.Geometry.Geometry.NormalizeCentralMeridian(e);
                    if (modGeometry is ESRI.ArcGIS.Client.Geometry.Polygon)
                    {
                        env = new Envelope();
                        foreach (MapPoint mp in (modGeometry as ESRI.ArcGIS.Client.Geometry.Polygon).Rings[0])
                        {
                            if (mp.X < env.XMin || double.IsNaN(env.XMin))
                                env.XMin = mp.X;

                            if (mp.Y < env.YMin || double.IsNaN(env.YMin))
                                env.YMin = mp.Y;
                        }

                        foreach (MapPoint mp in (modGeometry as ESRI.ArcGIS.Client.Geometry.Polygon).Rings[1])
                        {
                            if (mp.X > env.XMax || double.IsNaN(env.XMax))
                                env.XMax = mp.X;

                            if (mp.Y > env.YMax || double.IsNaN(env.YMax))
                                env.YMax = mp.Y;
                        }
                    }
                    else if (modGeometry is Envelope)
                        env = modGeometry as Envelope;
                }
                else
                    env = e;

                // Gives the plotter the map envelope it occupies, which is how an element in an
                // ElementLayer is placed and sized on the map.
                ElementLayer.SetEnvelope(_plotter, env);
                // DataRect takes x, y, width and height: an envelope from (100, 200) to (400, 500)
                // gives DataRect(100, 200, 300, 300), so plotter coordinates equal map units.
                _plotter.Visible = new DataRect(env.XMin, env.YMin, env.Width, env.Height);
            }
        }

        public Map Map { get { return (Map)GetValue(MapProperty); } set { SetValue(MapProperty, value); } }

        public SectorDataGraph HorizontalGraph { get { return (SectorDataGraph)GetValue(HorizontalGraphProperty); } set { SetValue(HorizontalGraphProperty, value); } }

        public SectorDataGraph VerticalGraph { get { return (SectorDataGraph)GetValue(VerticalGraphProperty); } set { SetValue(VerticalGraphProperty, value); } }

        public DaldaRen.Controls.WPF.IRangePalette Palette
        {
            get
            {
                return (DaldaRen.Controls.WPF.IRangePalette)GetValue(PaletteProperty);
            }
            set
            {
                SetValue(PaletteProperty, value);
            }
        }

        /// <summary>
        /// Static callback required by the property metadata; it forwards to the instance that
        /// changed.
        /// </summary>
        private static void OnPalettePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((DataGraphView)sender).OnPaletteChanged(args.NewValue as DaldaRen.Controls.WPF.IRangePalette);
        }

        private void OnPaletteChanged(DaldaRen.Controls.WPF.IRangePalette newPalette)
        {
            // Both graphs must already be set, otherwise the assignment throws on null.
            HorizontalGraph.Palette = newPalette;
            VerticalGraph.Palette = newPalette;
        }

        public double DataOpacity
        {
            get
            {
                return (double)GetValue(DataOpacityProperty);
            }
            set
            {
                SetValue(DataOpacityProperty, value);
            }
        }

        public MapStyle MapStyle
        {
            get
            {
                return (MapStyle)GetValue(MapStyleProperty);
            }
            set
            {
                SetValue(MapStyleProperty, value);
            }
        }

        private static void MapStylePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((DataGraphView)sender).OnMapStyleChanged((MapStyle)args.NewValue);
        }

        /// <summary>
        /// The style applies only when the layer keyed "mapLayer" is a MapTileLayer; for any
        /// other layer type it has no effect.
        /// </summary>
        private void OnMapStyleChanged(MapStyle type)
        {
            if (Map.Layers["mapLayer"] is DaldaRen.Tools.MapTileLayer)
            {
                (Map.Layers["mapLayer"] as DaldaRen.Tools.MapTileLayer).MapStyle = type;
            }
        }

        public Algrithm Algrithm 
        {
            get
            {
                return (Algrithm)GetValue(AlgrithmProperty);
            }
            set
            {
                SetValue(AlgrithmProperty, value);
            }
        }

        private static void OnAlgrithmPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((DataGraphView)sender).OnAlgrithmChanged((Algrithm)args.NewValue);
        }

        /// <summary>
        /// A Palette assigned after the Algrithm change keeps its own range until Algrithm changes
        /// again.
        /// </summary>
        private void OnAlgrithmChanged(Algrithm selectedAlgrithm)
        {
            if (Palette != null)
                Palette.Range = GetRangeByAlgrithm(selectedAlgrithm);
        }

        public bool EnableRangeLimitation
        {
            get
            {
                return (bool)GetValue(EnableRangeLimitationProperty);
            }
            set
            {
                SetValue(EnableRangeLimitationProperty, value);
            }
        }

        public double RangeLimit
        {
            get
            {
                return (double)GetValue(RangeLimitProperty);
            }
            set
            {
                SetValue(RangeLimitProperty, value);
            }
        }

        public Scan Sample
        {
            get { return (Scan)GetValue(SampleProperty); }
            set { SetValue(SampleProperty, value); }
        }

        /// <summary>
        /// Static callback; a value that is not a Scan reaches SetSample as null and clears both
        /// graphs' ScanInfo.
        /// </summary>
        private static void OnSamplePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((DataGraphView)sender).SetSample(args.NewValue as Scan);
        }

        public ObservableDataSource<LidarRawData> RawDatas
        {
            get { return (ObservableDataSource<LidarRawData>)GetValue(RawDatasProperty); }
            set { SetValue(RawDatasProperty, value); }
        }

        public float HeadingAdjust
        {
            get { return (float)GetValue(HeadingAdjustProperty); }
            set { SetValue(HeadingAdjustProperty, value); }
        }

        /// <summary>
        /// Both graphs always show the same scan, which keeps the horizontal and vertical views in
        /// step.
        /// </summary>
        private void SetSample(Scan scan)
        {
            HorizontalGraph.ScanInfo = scan;
            VerticalGraph.ScanInfo = scan;
        }

        /// <summary>
        /// Removes itself before zooming, so the extent change caused by ZoomToResolution does not
        /// run it again; it acts once per subscription.
        /// </summary>
        private void SetSample_map_ExtentChanged(object sender, ExtentEventArgs e)
        {
            Map.ExtentChanged -= SetSample_map_ExtentChanged;

            // Resolution is in map units per pixel.
            Map.ZoomToResolution(15);
        }

        /// <summary>
        /// Maps each Algrithm group to the palette's display range. For example,
        /// Range_Multi_Echo_LAT gives 0 to 20000 and Min_Intensity_High gives 0 to 5.
        /// </summary>
        private Range<double> GetRangeByAlgrithm(Algrithm method)
        {
            // Seeded with 0 to 1, so any Algrithm value not listed in the switch falls back to
            // that range.
            Range<double> displayRange = new Range<double>(0, 1);
            switch (method)
            {
                case Algrithm.Intensity_Multi_Echo:
                case Algrithm.Intensity_Multi_Echo_VAT:
                case Algrithm.Intensity_Multi_Echo_LAT:
                case Algrithm.Intensity_Multi_Echo_LP:
                    displayRange = new Range<double>(0, 200000);
                    break;
                case Algrithm.Range_Multi_Echo:
                case Algrithm.Range_Multi_Echo_VAT:
                case Algrithm.Range_Multi_Echo_LAT:
                case Algrithm.Range_Multi_Echo_LP:
                    displayRange = new Range<double>(0, 20000);
                    break;

                case Algrithm.Intensity:
                case Algrithm.Intensity_VAT:
                case Algrithm.Intensity_Multi_Echo_Count:
                case Algrithm.Intensity_Multi_Echo_Count_VAT:
                    displayRange = new Range<double>(0, 1);
                    break;
                case Algrithm.Range:
                case Algrithm.Range_VAT:
                case Algrithm.Range_Multi_Echo_Count:
                case Algrithm.Range_Multi_Echo_Count_VAT:
                    displayRange = new Range<double>(0, 0.1d);
                    break;

                case Algrithm.Range_Averaging:
                case Algrithm.Range_Averaging_VAT:
                case Algrithm.Range_Averaging_Multi_Echo:
                case Algrithm.Range_Averaging_Multi_Echo_VAT:
                case Algrithm.Range_Averaging_Multi_Echo_Count:
                case Algrithm.Range_Averaging_Multi_Echo_Count_VAT:
                case Algrithm.Range_Median:
                case Algrithm.Range_Median_VAT:
                    displayRange = new Range<double>(0, 1);
                    break;

                case Algrithm.Range_Min_Max:
                case Algrithm.Range_Min_Max_VAT:
                case Algrithm.Range_Min_Max_Multi_Echo:
                case Algrithm.Range_Min_Max_Multi_Echo_VAT:
                    displayRange = new Range<double>(0, 0.1d);
                    break;

                case Algrithm.Range_Averaging_Height:
                case Algrithm.Range_Averaging_Height_VAT:
                case Algrithm.Range_Averaging_Height_Multi_Echo:
                case Algrithm.Range_Averaging_Height_Multi_Echo_VAT:
                case Algrithm.Range_Median_Height:
                case Algrithm.Range_Median_Height_VAT:
                case Algrithm.Range_Median_Height_Multi_Echo:
                case Algrithm.Range_Median_Height_Multi_Echo_VAT:
                    displayRange = new Range<double>(0, 0.5d);
                    break;

                case Algrithm.Range_Num_Pts:
                case Algrithm.Range_Num_Pts_VAT:
                case Algrithm.Range_Num_Pts_Multi_Echo:
                case Algrithm.Range_Num_Pts_Multi_Echo_VAT:
                case Algrithm.Range_Density:
                case Algrithm.Range_Density_VAT:
                case Algrithm.Range_Density_Multi_Echo:
                case Algrithm.Range_Density_Multi_Echo_VAT:
                    displayRange = new Range<double>(0, 100d);
                    break;

                case Algrithm.Range_Min_Max_Height:
                case Algrithm.Range_Min_Max_Height_VAT:
                case Algrithm.Range_Min_Max_Height_Multi_Echo:
                case Algrithm.Range_Min_Max_Height_Multi_Echo_VAT:
                    displayRange = new Range<double>(0, 5000d);
                    break;

                case Algrithm.Min_Intensity_High:
                case Algrithm.Min_Intensity_High_VAT:
                case Algrithm.Min_Intensity_High_Multi_Echo:
                case Algrithm.Min_Intensity_High_Multi_Echo_VAT:
                    displayRange = new Range<double>(0, 5);
                    break;
            }

            return displayRange;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Resets the counter before posting, so a new calculation run starts counting from zero.
        /// </summary>
        private void _dataLoader_LoadingCaculatedDataBegin(object sender, EventArgs e)
        {
            _caculatedLoaded = 0;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The label graphic is created on the first begin event of either kind and reused
                // by every later load.
                if (_sampleLabel == null)
                {
                    _sampleLabel = new ESRI.ArcGIS.Client.Graphic();
                    _sampleLabel.Symbol = _scanSampleSymbol;
                    _sampleLablesLayer.Graphics.Add(_sampleLabel);
                }
                // Each load moves the label to the current scan's location, converted with
                // GeoHelper into map coordinates.
                _sampleLabel.Geometry = GeoHelper.lonLat2MercatorMapPoint(HorizontalGraph.ScanInfo.Location);
                _sampleLabel.Attributes["Info"] = "加载 ...";

            }));
        }
        /// <summary>
        /// Incremented on the thread that raises the event and read later inside the posted action,
        /// so the text shows the count when the action runs, which can be higher than when it was
        /// posted.
        /// </summary>
        int _caculatedLoaded = 0;
        private void _dataLoader_CaculatedDataLoaded(object sender, NotifyCaculatedDataEventArgs e)
        {
            _caculatedLoaded++;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Assumes a begin event has already created _sampleLabel. If this event arrives
                // first, _sampleLabel is still null here.
                _sampleLabel.Attributes["Info"] = string.Format("加载 ... {0}", _caculatedLoaded);
            }));
        }

        /// <summary>
        /// Setting Info to null clears the progress text while leaving the graphic on the layer.
        /// </summary>
        private void _dataLoader_LoadingCaculatedDataEnd(object sender, EventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                _sampleLabel.Attributes["Info"] = null;
            }));
        }
        /// <summary>
        /// One label graphic shared by the download and calculation handlers; every handler except
        /// the two begin ones expects it to exist already.
        /// </summary>
        ESRI.ArcGIS.Client.Graphic _sampleLabel;

        /// <summary>
        /// The label creation here mirrors the calculation begin handler, so whichever begin event
        /// arrives first creates the graphic.
        /// </summary>
        private void _dataLoader_DownloadingDataBegin(object sender, EventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (_sampleLabel == null)
                {
                    _sampleLabel = new ESRI.ArcGIS.Client.Graphic();
                    _sampleLabel.Symbol = _scanSampleSymbol;
                    _sampleLablesLayer.Graphics.Add(_sampleLabel);
                }
                _sampleLabel.Geometry = GeoHelper.lonLat2MercatorMapPoint(HorizontalGraph.ScanInfo.Location);
                _sampleLabel.Attributes["Info"] = "下载 ...";
                // Disables the tool behind each context menu entry while a download runs. Each
                // item is expected to be a MenuItem whose Tag is a PMTracerRemoter.Scan2DLiveTool.
                foreach (var item in Map.ContextMenu.Items)
                {
                    MenuItem menuItem = item as MenuItem;
                    PMTracerRemoter.Scan2DLiveTool tool = menuItem.Tag as PMTracerRemoter.Scan2DLiveTool;

                    tool.IsEnable = false;
                }
            }));
        }

        /// <summary>
        /// e.Progress is captured by the posted action and formatted into the label text as it is.
        /// </summary>
        private void _dataLoader_DownLoadingRawDataProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                _sampleLabel.Attributes["Info"] = string.Format("下载 ... {0}", e.Progress);
            }));
        }

        /// <summary>
        /// Only the horizontal graph is redrawn once the download ends; the label then shows the
        /// next status text until a calculation event replaces it.
        /// </summary>
        private void _dataLoader_DownloadingDataEnd(object sender, EventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                _sampleLabel.Attributes["Info"] = "解算数据 ...";
                HorizontalGraph.UpdateGraph();
                
            }));
        }

        #endregion

        /// <summary>
        /// Redraws only the horizontal graph; the vertical graph is not touched here.
        /// </summary>
        public void UpdateGraph()
        {
            HorizontalGraph.UpdateGraph();
        }

        /// <summary>
        /// Each text line becomes a label and a closed outline in the targets layer. The line is
        /// split on single spaces and token 0 becomes the label text; a line that fails to parse is
        /// skipped, and the rest of the file still loads.
        /// </summary>
        public void ImportTaregets(string dataFile)
        {
            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing.
            using (FileStream fileStream = File.Open(dataFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Encoding.Default reads the file with the system's default code page.
                using (StreamReader sr = new StreamReader(fileStream, Encoding.Default))
                {
                    while (!sr.EndOfStream)
                    {
                        try
                        {
                            Graphic outline = new Graphic();
                            outline.Symbol = new SimpleLineSymbol(Colors.Green, 2);
                            Polyline polyline = new Polyline();
                            outline.Geometry = polyline;
                            string[] readStr = sr.ReadLine().Trim().Split(' ');
                            MapPoint[] mapPoints = null;
                            Graphic label = new Graphic();
                            // Looked up again for each line, so the control must already be in a
                            // tree where the ScanSampleSymbol resource resolves.
                            label.Symbol = this.FindResource("ScanSampleSymbol") as ESRI.ArcGIS.Client.Symbols.MarkerSymbol;
                            label.Attributes["Info"] = readStr[0];

                            // Ten tokens give a triangle: token pairs (4, 5), (6, 7) and (8, 9)
                            // are each passed through GPSToMars.Transform and then projected to
                            // Web Mercator.
                            if (readStr.Length == 10)
                            {
                                double marsLat1, marsLon1, marsLat2, marsLon2, marsLat3, marsLon3;
                                GPSToMars.Transform(double.Parse(readStr[5]), double.Parse(readStr[4]), out marsLat1, out marsLon1);
                                GPSToMars.Transform(double.Parse(readStr[7]), double.Parse(readStr[6]), out marsLat2, out marsLon2);
                                GPSToMars.Transform(double.Parse(readStr[9]), double.Parse(readStr[8]), out marsLat3, out marsLon3);
                                MapPoint bingPoint1 = ESRI.ArcGIS.Client.Bing.Transform.GeographicToWebMercator(new MapPoint(marsLon1, marsLat1));
                                MapPoint bingPoint2 = ESRI.ArcGIS.Client.Bing.Transform.GeographicToWebMercator(new MapPoint(marsLon2, marsLat2));
                                MapPoint bingPoint3 = ESRI.ArcGIS.Client.Bing.Transform.GeographicToWebMercator(new MapPoint(marsLon3, marsLat3));

                                // Repeating the first corner at the end closes the polyline into a
                                // ring.
                                mapPoints = new MapPoint[] { bingPoint1, bingPoint2, bingPoint3, bingPoint1 };
                                polyline.Paths.Add(new ESRI.ArcGIS.Client.Geometry.PointCollection(mapPoints));
                                // The label is placed at the mean of the corners, skipping the
                                // repeated first one. For corners at X 0, 3 and 6 the label X is 3.
                                label.Geometry = new MapPoint(mapPoints.Skip(1).Average(m => m.X), mapPoints.Skip(1).Average(m => m.Y));
                            }
                            else if (readStr.Length == 12)
                            {
                                double marsLat1, marsLon1, marsLat2, marsLon2, marsLat3, marsLon3, marsLat4, marsLon4;
                                GPSToMars.Transform(double.Parse(readStr[5]), double.Parse(readStr[4]), out marsLat1, out marsLon1);
                                GPSToMars.Transform(double.Parse(readStr[7]), double.Parse(readStr[6]), out marsLat2, out marsLon2);
                                GPSToMars.Transform(double.Parse(readStr[9]), double.Parse(readStr[8]), out marsLat3, out marsLon3);
                                GPSToMars.Transform(double.Parse(readStr[11]), double.Parse(readStr[10]), out marsLat4, out marsLon4);
                                MapPoint bingPoint1 = ESRI.ArcGIS.Client.Bing.Transform.GeographicToWebMercator(new MapPoint(marsLon1, marsLat1));
                                MapPoint bingPoint2 = ESRI.ArcGIS.Client.Bing.Transform.GeographicToWebMercator(new MapPoint(marsLon2, marsLat2));
                                MapPoint bingPoint3 = ESRI.ArcGIS.Client.Bing.Transform.GeographicToWebMercator(new MapPoint(marsLon3, marsLat3));
                                MapPoint bingPoint4 = ESRI.ArcGIS.Client.Bing.Transform.GeographicToWebMercator(new MapPoint(marsLon4, marsLat4));

                                mapPoints = new MapPoint[] { bingPoint1, bingPoint2, bingPoint3, bingPoint4, bingPoint1 };
                                polyline.Paths.Add(new ESRI.ArcGIS.Client.Geometry.PointCollection(mapPoints));
                                label.Geometry = new MapPoint(mapPoints.Skip(1).Average(m => m.X), mapPoints.Skip(1).Average(m => m.Y));
                            }
                            else
                            {
                                // Any other token count is read as coordinate pairs from token 1
                                // on, with no GPSToMars step. Pair 0 places the label and the
                                // later pairs form the outline. With 7 tokens, count is 3: the
                                // label sits at (t2, t1), the ring is (t4, t3), (t6, t5), and then
                                // (t4, t3) again.
                                int count = (readStr.Length - 1) / 2;
                                // This is the same point as pair 1 in the loop; it is appended
                                // after the loop to close the ring.
                                MapPoint firstPoint = ESRI.ArcGIS.Client.Bing.Transform.GeographicToWebMercator(new MapPoint(double.Parse(readStr[4]), double.Parse(readStr[3])));
                                List<MapPoint> points = new List<MapPoint>();
                                for (int i = 0; i < count; i++)
                                {
                                    MapPoint bingPoint = ESRI.ArcGIS.Client.Bing.Transform.GeographicToWebMercator(new MapPoint(double.Parse(readStr[i * 2 + 2]), double.Parse(readStr[i * 2 + 1])));
                                    if (i == 0)
                                        label.Geometry = bingPoint;
                                    else
                                        points.Add(bingPoint);
                                }
                                points.Add(firstPoint);
                                mapPoints = points.ToArray();
                                polyline.Paths.Add(new ESRI.ArcGIS.Client.Geometry.PointCollection(mapPoints));
                            }

                            // The label is added before its outline, so the outline is drawn on
                            // top of it.
                            _targetsLayer.Graphics.Add(label);
                            _targetsLayer.Graphics.Add(outline);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        public void ExportFlag(string filePath)
        {
        }
    }
}
