/*
 * Runs the main remote-control window for a lidar driven through the shared Remoter.Instance
 * object. It connects over a LAN or a cloud endpoint, turns the window's dependency properties
 * into Remoter.Instance.DetectParameters to start or stop acquisition, and shows the returned
 * data. Handlers for Remoter and DataLoader events post their UI work through
 * Dispatcher.BeginInvoke and update messages, tabs, camera controls and command state. A change of
 * DetectMode tears down both view families and builds either the fixed data view or the map-based
 * scan views; each build installs the query delegates, and the download-end handler calls
 * DataQueryEndOperation. Settings are read in the constructor and written back on connect, start
 * and close.
 */
using ESRI.ArcGIS.Client;
using ESRI.ArcGIS.Client.Geometry;
using ESRI.ArcGIS.Client.Projection;
using DaldaRen.Tools;
using DaldaRen.LUCDUXClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Win32;
using BL = Microsoft.Research.DynamicDataDisplay;
using WF = System.Windows.Forms;
using System.Windows.Threading;
using DaldaRen.Controls.WPF;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using PMTracer;
using PMTMX;
using System.Windows.Interop;

namespace PMTracerRemoter
{
    public partial class RemoterWindow : Window
    {
        #region 成员变量
        /// <summary>
        /// Both commands are bound in the constructor to their Excuted handlers and share
        /// DeviceCommand_CanExecute; StartAcquisition and StopAcquisition expose them read-only so
        /// the XAML can bind buttons to them.
        /// </summary>
        readonly RoutedUICommand _startAcquisition = new RoutedUICommand();
        readonly RoutedUICommand _stopAcquisition = new RoutedUICommand();

        /// <summary>
        /// Path of the user's algorithm parameter XML file, kept between openings of the
        /// compute-parameter dialog and read again each time the dialog is confirmed with default
        /// parameters turned off.
        /// </summary>
        private string _customParamFile;
        /// <summary>
        /// Guards OnWindowLoaded so the event subscriptions and the first view build happen once,
        /// even if Loaded is raised again.
        /// </summary>
        bool _inited = false;

        /// <summary>
        /// One endpoint object per transport, kept for the window's life; connecting assigns one of
        /// them to Remoter.Instance.EndPoint, and BtnCamCtrl_Click checks the type of the active
        /// one to choose the camera argument.
        /// </summary>
        LANRemoter _lanRemoter = new LANRemoter();
        WANRemoter _wanRemoter = new WANRemoter();

        // 地图导航控件
        PalettePanel _colorSampler;
        /// <summary>
        /// Holds the fixed-mode view while it exists and is null otherwise; RemoveFixView and
        /// OnSelectedEnergyChanged both test for null before using it.
        /// </summary>
        DataView _fixDetectDataView;
        /// <summary>
        /// Scan-mode overlay objects: SetupMapView creates them and ClearMapView detaches them and
        /// sets them to null, so they are null whenever the scan view is not shown.
        /// </summary>
        BL::Plotter2D _scanDataPlottor;
        /// <summary>
        /// The map layer named elementLayer, looked up once in OnWindowLoaded; the two scan
        /// plotters and the ScanViewControl are added to it and removed from it.
        /// </summary>
        ElementLayer _elementsLayer;
        SectorDataGraph _scanDataGraph;
        BL::Plotter2D _scanDataCursorPlottor;
        AreaUI.SectorDataCursor _scanDataGraphCursor;
        AreaUI.SectorDataCursorSegment _scanDataGraphCursorLine;
        /// <summary>
        /// Side panels for scan mode: the detail panel sits inside _areaWavePanelContainner, and
        /// both cursors write the picked data into it.
        /// </summary>
        ScanViewControl _scanViewControl;
        AreaUI.DataDetailPanel _areaWavePanel;
        DraggablePanel _areaWavePanelContainner;
        OpacityConfigPanel _opacityConfigPanel;

        // 竖直视图数据显示
        DraggablePanel _verticalScanDataContainner;
        /// <summary>
        /// Vertical-section counterparts of the horizontal scan graph, hosted in a DraggablePanel
        /// on _canvasForDraggablePanel over _mapView; ClearMapView takes a non-null canvas as the
        /// sign that this section exists.
        /// </summary>
        Plotter2DEx _verticalScanDataPlotter;
        SectorDataGraph _verticalDataHeatmap;
        AreaUI.SectorDataCursor _verticalDataGraphCursor;
        AreaUI.SectorDataCursorSegment _verticalDataGraphCursorLine;
        Canvas _canvasForDraggablePanel;

        // 工具
        PickingDataTool _pkdTool;

        /// <summary>
        /// Per-view hooks for data queries: SetupFixView and SetupMapView point them at their own
        /// handlers, and both RemoveFixView and ClearMapView reset them to null.
        /// </summary>
        delegate void DataQueryBeginCallback();
        delegate void DataQueryEndCallback();
        delegate void RuntimeDataQueryRespondCallback(LidarRawData raw, Scan scan);

        /// <summary>
        /// DataQueryEndOperation is invoked by DataLoader_DownloadingDataEnd after a download that
        /// reported new records.
        /// </summary>
        DataQueryBeginCallback DataQueryBeginOperation;
        DataQueryEndCallback DataQueryEndOperation;
        RuntimeDataQueryRespondCallback RuntimeDataQueryRespondOperation;

        // 摄像头
        HikCamWindow _camWnd;
        /// <summary>
        /// WinForms panel kept as a single instance; CamPanel_FormClosed disposes it and sets the
        /// field to null so the next click opens a new one.
        /// </summary>
        EnvCamPanel _camPanel;

        /// <summary>
        /// Backing array for the MapStyles property, the fixed set of styles offered by the map
        /// style selector.
        /// </summary>
        MapStyle[] _avaliableMapStyles = new MapStyle[] { MapStyle.Image, MapStyle.Notation, MapStyle.Bing_Hybrid };

        /// <summary>
        /// Backing array for MapSources; MapSource_SelectionChanged handles Baidu, Tianditu and
        /// Google, so the three sources listed here are the ones that set UseMarsProjection.
        /// </summary>
        MapSource[] _avaliableMapSources = new MapSource[] { MapSource.Baidu, MapSource.Tianditu, MapSource.Google };

        /// <summary>
        /// Count of raw records reported by the current download; reset when a download begins and
        /// read when it ends to decide whether anything new arrived.
        /// </summary>
        int newDataCount = 0;
        #endregion

        #region 构造函数
        /// <summary>
        /// Reads settings into Remoter.Instance and the window properties, then wires the events
        /// that stay for the window's life; terminal, direction and map-layer work waits for
        /// OnWindowLoaded.
        /// </summary>
        public RemoterWindow()
        {
            DaldaRen.Tools.TileRequest.CheckTileLocalPath();
            InitializeComponent();
            Title = Properties.Settings.Default.WindowTitle;
            Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // Shows the major, minor and build parts of the assembly version; the revision part is
            // left out.
            tbxVersion.Text = string.Format("V{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);
            tbxProductName.Text = Properties.Settings.Default.ApplicationName;
            UseVoltageForEnergy = Properties.Settings.Default.UseVoltageForEnergy;
            UseFactorForEnergy = Properties.Settings.Default.UseFactorForEnergy;
            // The EnergyFactor stored here is what OnWindowLoaded turns back into SelectedEnergy
            // when the factor panel is used.
            Remoter.Instance.EnergyFactor = Properties.Settings.Default.EnergyFactor;
            Remoter.Instance.UseFactorForEnergy = Properties.Settings.Default.UseFactorForEnergy;

            // Each Remoter handler wired below posts its UI work through Dispatcher.BeginInvoke,
            // so the event may be raised from any thread.
            Remoter.Instance.DetectParametersChanged += Instance_DetectParametersChanged;
            Remoter.Instance.DataLoader.DownloadingDataBegin += DataLoader_DownloadingDataBegin;
            Remoter.Instance.DataLoader.DownLoadingRawDataProgressChanged += DataLoader_DownLoadingRawDataProgressChanged;
            Remoter.Instance.DataLoader.DownloadingDataEnd += DataLoader_DownloadingDataEnd;

            Remoter.Instance.PMTCloudConnectingStateChanged += Instance_PMTCloudConnectingStateChanged;
            Remoter.Instance.ConnectingStateChanged += Instance_ConnectingStateChanged;

            Remoter.Instance.Address = Properties.Settings.Default.TerminalAddress;
            Remoter.Instance.PMTName = Properties.Settings.Default.PMTName;
            AcquisitionTime = Properties.Settings.Default.Duration;
            TotalDuration = Properties.Settings.Default.TotalDuration;
            // The refresh, pan-tilt and diagnostic control groups are each shown or collapsed from
            // a settings flag once, here; nothing later in this class changes them.
            if (Properties.Settings.Default.EnabledControlRefresh)
            {
                controlRefreshContainner.Visibility = Visibility.Visible;
            }
            else
            {
                controlRefreshContainner.Visibility = Visibility.Collapsed;
            }
            if (Properties.Settings.Default.ManualSelfCheck)
            {
                controlPantiltContainner.Visibility = Visibility.Visible;
            }
            else
            {
                controlPantiltContainner.Visibility = Visibility.Collapsed;
            }
            if (Properties.Settings.Default.Dignostic)
            {
                operationContainner.Visibility = Visibility.Visible;
            }
            else
            {
                operationContainner.Visibility = Visibility.Collapsed;
            }

            // FirstPoint and LastPoint are two-way composites of the locator's values: X holds
            // ScanFrom or ScanTo (heading) and Y holds PitchFrom or PitchTo (pitch), joined by
            // SeparateXYToPointConverter. Editing either side updates the other, which is how
            // StartAcquisitionExcuted and the scan square see the sweep set on the locator.
            var hBinding1 = new Binding("ScanFrom") { Source = _gpsLocator, Mode = BindingMode.TwoWay };
            var pBinding1 = new Binding("PitchFrom") { Source = _gpsLocator, Mode = BindingMode.TwoWay };
            var hBinding2 = new Binding("ScanTo") { Source = _gpsLocator, Mode = BindingMode.TwoWay };
            var pBinding2 = new Binding("PitchTo") { Source = _gpsLocator, Mode = BindingMode.TwoWay };
            var multiBinding1 = new MultiBinding();
            multiBinding1.Bindings.Add(hBinding1);
            multiBinding1.Bindings.Add(pBinding1);
            multiBinding1.Converter = new SeparateXYToPointConverter();
            multiBinding1.Mode = BindingMode.TwoWay;
            SetBinding(FirstPointProperty, multiBinding1);
            var multiBinding2 = new MultiBinding();
            multiBinding2.Bindings.Add(hBinding2);
            multiBinding2.Bindings.Add(pBinding2);
            multiBinding2.Converter = new SeparateXYToPointConverter();
            multiBinding2.Mode = BindingMode.TwoWay;
            SetBinding(LastPointProperty, multiBinding2);

            _mapStyle.SelectionChanged += MapStyle_SelectionChanged;
            _mapSource.SelectionChanged += MapSource_SelectionChanged;
            MapSource_SelectionChanged(null, null); // 首次强制初始化为默认值

            // Both commands share one CanExecute test; Instance_ConnectingStateChanged calls
            // InvalidateRequerySuggested so bound buttons are re-evaluated when the link state
            // changes.
            CommandBindings.Add(new CommandBinding(StartAcquisition, StartAcquisitionExcuted, DeviceCommand_CanExecute));
            CommandBindings.Add(new CommandBinding(StopAcquisition, StopAcquisitionExcuted, DeviceCommand_CanExecute));

            _modeSwitch.RequestNormalMode += ModeSwitch_RequestNormalMode;
            _modeSwitch.RequestOnBoardMode += ModeSwitch_RequestOnBoardMode;

            Loaded += OnWindowLoaded;
            Closed += RemoterWindow_Closed;
        }

        /// <summary>
        /// Re-enables the WAN tab, which a LAN connect disables, once the link reports Unconnected
        /// and EnableActive is false, so the cloud tab stays locked while a LAN session is still
        /// active.
        /// </summary>
        private void Instance_ConnectingStateChanged(object sender, ConnectingStateChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (e.NewState == DaldaRen.Tools.RemoterState.Unconnected && !Remoter.Instance.EnableActive)
                    tabItemWANEndpoint.IsEnabled = true;
                // WPF does not re-query commands on its own for a state change from outside the
                // UI, so this forces the start and stop buttons to update.
                CommandManager.InvalidateRequerySuggested();
            }));
        }

        /// <summary>
        /// Start and stop are offered only while a lidar is connected.
        /// </summary>
        void DeviceCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = Remoter.Instance.ConnectingState == DaldaRen.Tools.RemoterState.Idle;
        }

        /// <summary>
        /// Counterpart of the WAN rule: the LAN tab, disabled by a cloud connect, comes back when
        /// the cloud link reports Idle.
        /// </summary>
        private void Instance_PMTCloudConnectingStateChanged(object sender, PMTCloudConnectingStateChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (e.NewState == PMTCloudConnectingStates.Idle)
                    tabItemLANEndpoint.IsEnabled = true;
            }));
        }
        #endregion

        #region 依赖属性

        [Category("Commands")]
        public RoutedUICommand StartAcquisition
        {
            get
            {
                return _startAcquisition;
            }
        }

        [Category("Commands")]
        public RoutedUICommand StopAcquisition
        {
            get
            {
                return _stopAcquisition;
            }
        }

        /// <summary>
        /// Read-only list used as the items of the map style selector; the selector's value is
        /// applied in MapStyle_SelectionChanged.
        /// </summary>
        [Category("Map")]
        public MapStyle[] MapStyles
        {
            get
            {
                return _avaliableMapStyles;
            }
        }

        [Category("Map")]
        public MapSource[] MapSources
        {
            get
            {
                return _avaliableMapSources;
            }
        }

        /// <summary>
        /// FirstPoint defaults to heading 330, pitch 0 and LastPoint to heading 30, pitch 0: a
        /// 60-degree sweep through north, because CaculateScanPointsEx adds 360 when the end
        /// heading is smaller than the start.
        /// </summary>
        public readonly static DependencyProperty FirstPointProperty = DependencyProperty.Register("FirstPoint", typeof(Point), typeof(RemoterWindow), new UIPropertyMetadata(new Point(330, 0)));
        /// <summary>
        /// 获取或设置扫描的起点方向
        /// </summary>
        [Category("Operation")]
        public Point FirstPoint
        {
            get
            {
                return (Point)GetValue(FirstPointProperty);
            }
            set
            {
                SetValue(FirstPointProperty, value);
            }
        }

        public readonly static DependencyProperty LastPointProperty = DependencyProperty.Register("LastPoint", typeof(Point), typeof(RemoterWindow), new UIPropertyMetadata(new Point(30, 0)));
        /// <summary>
        /// 获取或设置扫描的终点方向
        /// </summary>
        [Category("Operation")]
        public Point LastPoint
        {
            get
            {
                return (Point)GetValue(LastPointProperty);
            }
            set
            {
                SetValue(LastPointProperty, value);
            }
        }

        /// <summary>
        /// Changing DetectMode, from the UI or from device parameters, rebuilds the views through
        /// OnDetectModeChanged; the Fix default is built by the call in OnWindowLoaded, because a
        /// default value raises no change callback.
        /// </summary>
        public readonly static DependencyProperty DetectModeProperty = DependencyProperty.Register("DetectMode", typeof(DetectMode), typeof(RemoterWindow), new FrameworkPropertyMetadata(DaldaRen.Tools.DetectMode.Fix, OnDetectModePropertyChanged));
        /// <summary>
        /// 获取或设置探测模式
        /// </summary>
        [Category("Operation")]
        public DetectMode DetectMode
        {
            get
            {
                return (DetectMode)GetValue(DetectModeProperty);
            }
            set
            {
                SetValue(DetectModeProperty, value);
            }
        }
        /// <summary>
        /// Static callback required by the dependency property system; it forwards to the instance
        /// method.
        /// </summary>
        private static void OnDetectModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as RemoterWindow).OnDetectModeChanged();
        }
        private void OnDetectModeChanged()
        {
            UpdateViewByDetectMode(DetectMode);
        }

        /// <summary>
        /// Stored as a double but sent to the device and saved as an int, so fractions are cut off:
        /// 12.7 becomes 12.
        /// </summary>
        public readonly static DependencyProperty AcquisitionTimeProperty = DependencyProperty.Register("AcquisitionTime", typeof(double), typeof(RemoterWindow), new FrameworkPropertyMetadata(0d));
        /// <summary>
        /// 获取或设置扫描的持续时间
        /// </summary>
        [Category("Operation")]
        public double AcquisitionTime
        {
            get
            {
                return (double)GetValue(AcquisitionTimeProperty);
            }
            set
            {
                SetValue(AcquisitionTimeProperty, value);
            }
        }

        /// <summary>
        /// The 60 default is replaced in the constructor by the saved setting; like AcquisitionTime
        /// it is cut to a whole number when sent or saved.
        /// </summary>
        public static readonly DependencyProperty TotalDurationProperty = DependencyProperty.Register("TotalDuration", typeof(double), typeof(RemoterWindow), new PropertyMetadata(60.0));
        /// <summary>
        /// 获取或设置扫描的总持续时间
        /// </summary>
        public double TotalDuration
        {
            get
            {
                return (double)GetValue(TotalDurationProperty);
            }
            set
            {
                SetValue(TotalDurationProperty, value);
            }
        }

        /// <summary>
        /// Default 15; StartAcquisitionExcuted raises any value below 7.5 to 7.5 before sending it.
        /// </summary>
        public readonly static DependencyProperty ResolutionProperty = DependencyProperty.Register("Resolution", typeof(float), typeof(RemoterWindow), new FrameworkPropertyMetadata(15f));
        /// <summary>
        /// 获取或设置探测的分辨率
        /// </summary>
        [Category("Operation")]
        public float Resolution
        {
            get
            {
                return (float)GetValue(ResolutionProperty);
            }
            set
            {
                SetValue(ResolutionProperty, value);
            }
        }

        /// <summary>
        /// Sent unchanged as DetectParameters.Frequency and replaced by the device's value when it
        /// reports parameters; default 2500.
        /// </summary>
        public readonly static DependencyProperty SelectedFrequencyProperty = DependencyProperty.Register("SelectedFrequency", typeof(int), typeof(RemoterWindow), new FrameworkPropertyMetadata(2500));
        public int SelectedFrequency
        {
            get
            {
                return (int)GetValue(SelectedFrequencyProperty);
            }
            set
            {
                SetValue(SelectedFrequencyProperty, value);
            }
        }

        /// <summary>
        /// The energy level maps to a factor by dividing by 20, so the default 20 means 1.0 and 30
        /// means 1.5; the change callback pushes that factor to the Remoter and to the fixed view.
        /// </summary>
        public readonly static DependencyProperty SelectedEnergyProperty = DependencyProperty.Register("SelectedEnergy", typeof(int), typeof(RemoterWindow), new FrameworkPropertyMetadata(20, OnSelectedEnergyPropertyChanged));
        public int SelectedEnergy
        {
            get
            {
                return (int)GetValue(SelectedEnergyProperty);
            }
            set
            {
                SetValue(SelectedEnergyProperty, value);
            }
        }
        private static void OnSelectedEnergyPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as RemoterWindow).OnSelectedEnergyChanged();
        }
        private void OnSelectedEnergyChanged()
        {
            Remoter.Instance.EnergyFactor = SelectedEnergy / 20f;
            // The fixed view exists only in Fix and Sailing modes, so in scan modes the factor
            // reaches the Remoter alone and the next SetupFixView reads it from SelectedEnergy.
            if (_fixDetectDataView != null)
            {
                _fixDetectDataView.EnergyFactor = SelectedEnergy / 20f;
            }
        }

        public readonly static DependencyProperty UseVoltageForEnergyProperty = DependencyProperty.Register("UseVoltageForEnergy", typeof(bool), typeof(RemoterWindow), new FrameworkPropertyMetadata(false));
        public bool UseVoltageForEnergy
        {
            get
            {
                return (bool)GetValue(UseVoltageForEnergyProperty);
            }
            set
            {
                SetValue(UseVoltageForEnergyProperty, value);
            }
        }

        /// <summary>
        /// Besides being bound into the fixed data view, this flag decides on load which of the two
        /// lidar state panels is visible.
        /// </summary>
        public readonly static DependencyProperty UseFactorForEnergyProperty = DependencyProperty.Register("UseFactorForEnergy", typeof(bool), typeof(RemoterWindow), new FrameworkPropertyMetadata(false));
        public bool UseFactorForEnergy
        {
            get
            {
                return (bool)GetValue(UseFactorForEnergyProperty);
            }
            set
            {
                SetValue(UseFactorForEnergyProperty, value);
            }
        }

        /// <summary>
        /// Step in degrees between points of a tilt sweep; CaculateScanPointsEx applies it in full
        /// to whichever of heading and pitch changes more.
        /// </summary>
        public readonly static DependencyProperty ScanAngleIntervalProperty = DependencyProperty.Register("ScanAngleInterval", typeof(double), typeof(RemoterWindow), new FrameworkPropertyMetadata(1d));
        /// <summary>
        /// 获取或设置扫描的角度间隔
        /// </summary>
        [Category("Operation")]
        public double ScanAngleInterval
        {
            get
            {
                return (double)GetValue(ScanAngleIntervalProperty);
            }
            set
            {
                SetValue(ScanAngleIntervalProperty, value);
            }
        }

        /// <summary>
        /// Chooses between the device's own parameters and those read from _customParamFile; it
        /// changes only when BtnChange_Click's dialog is confirmed.
        /// </summary>
        public readonly static DependencyProperty UseDefaultAlgorithmParamProperty = DependencyProperty.Register("UseDefaultAlgorithmParam", typeof(bool), typeof(RemoterWindow), new UIPropertyMetadata(true));
        /// <summary>
        /// 获取或执行反演参数是否为默认值
        /// </summary>
        public bool UseDefaultAlgorithmParam
        {
            get
            {
                return (bool)GetValue(UseDefaultAlgorithmParamProperty);
            }
            set
            {
                SetValue(UseDefaultAlgorithmParamProperty, value);
            }
        }

        /// <summary>
        /// Set by MapSource_SelectionChanged and bound into both sector graphs and the
        /// ScanViewControl; GPSLocateButton_Click also reads it to choose how the unit's location
        /// is converted.
        /// </summary>
        public static readonly DependencyProperty UseMarsProjectionProperty = DependencyProperty.Register("UseMarsProjection", typeof(bool), typeof(RemoterWindow), new PropertyMetadata(true));
        /// <summary>
        /// 是否用火星坐标
        /// </summary>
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
        #endregion

        #region 事件处理
        /// <summary>
        /// Sets up the lidar state panels, wires terminal and direction events, finds the element
        /// layer, then builds the view for the current DetectMode.
        /// </summary>
        void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            if (_inited)
                return;
            _inited = true;

            if (UseFactorForEnergy)
            {
                lidarStatesPanel.Visibility = Visibility.Collapsed;
                lidarStatesPanelEx.Visibility = Visibility.Visible;
                // Turns the stored factor back into a level by multiplying by 20 and dropping the
                // fraction: 1.25 gives 25, and 1.23 gives 24 because 24.6 is cut to 24.
                SelectedEnergy = (int)(Remoter.Instance.EnergyFactor * 20);
            }
            else
            {
                lidarStatesPanel.Visibility = Visibility.Visible;
                lidarStatesPanelEx.Visibility = Visibility.Collapsed;
            }


            // A second handler on the same event as the constructor's one: this one manages the
            // remote camera controls, the other the tabs and commands.
            Remoter.Instance.ConnectingStateChanged += OnConnectingStateChanged;

            _terminalPanelLAN.DoConnectPMT += TerminalPanelLAN_DoConnectPMT;
            _terminalPanelLAN.DisconnectPMT += TerminalPanelLAN_DoDisconnectPMT;
            _terminalPanelCloud.DoConnectPMT += TerminalPanelCloud_DoConnectPMT;
            _terminalPanelCloud.DisconnectPMT += TerminalPanelCloud_DisconnectPMT;

            // 方向调整
            _gpsLocator.NewHeadingRequested += OnNewHeadingRequested;
            _pitchAdjuster.NewPitchRequested += OnNewPitchRequested;

            // Must be looked up before OnDetectModeChanged, because SetupMapView adds the scan
            // overlays to this layer.
            _elementsLayer = (_map.Layers["elementLayer"] as ElementLayer);

            OnDetectModeChanged();

            _map.Zoom(5);
        }

        /// <summary>
        /// Connects through the cloud endpoint: it tries the stored login and, on failure, shows
        /// the login dialog bound to the endpoint's proxy. Cancelling that dialog returns before
        /// anything is saved or activated. After success the name is saved, the link is activated,
        /// the LAN tab is locked and the self-check, vertical and fake-heading buttons are
        /// disabled.
        /// </summary>
        private void TerminalPanelCloud_DoConnectPMT(object sender, RequestAccessPMTEventArgs e)
        {
            Remoter.Instance.EndPoint = _wanRemoter;
            Remoter.Instance.PMTName = e.PMTName;
            if (_wanRemoter.Login() != MXClient.ERROR_CODE.ERR_NONE)
            {
                LoginSetupDlg loginDlg = new LoginSetupDlg();
                loginDlg.Owner = this;
                loginDlg.MXClient = _wanRemoter.Proxy;
                if (loginDlg.ShowDialog() != true) return;

            }

            Properties.Settings.Default.PMTName = Remoter.Instance.PMTName;
            Properties.Settings.Default.Save();
            Remoter.Instance.EnableActive = true;
            tabItemLANEndpoint.IsEnabled = false;
            _btnSelfCheck.IsEnabled = false;
            _btnGoVertical.IsEnabled = false;
            _btnSetFakeHeading.IsEnabled = false;
        }

        /// <summary>
        /// LAN counterpart of the cloud connect: there is no login step, the address from the panel
        /// is saved, the WAN tab is locked and the three hardware buttons are enabled again.
        /// </summary>
        private void TerminalPanelLAN_DoConnectPMT(object sender, DoConnectPMTEventArgs e)
        {
            Remoter.Instance.EndPoint = _lanRemoter;
            Remoter.Instance.Address = e.PMTConnectString;
            Properties.Settings.Default.TerminalAddress = Remoter.Instance.Address;
            Properties.Settings.Default.Save();
            Remoter.Instance.EnableActive = true;
            tabItemWANEndpoint.IsEnabled = false;
            _btnSelfCheck.IsEnabled = true;
            _btnGoVertical.IsEnabled = true;
            _btnSetFakeHeading.IsEnabled = true;
        }

        /// <summary>
        /// Disconnecting only clears EnableActive; the tabs come back through the state-change
        /// handlers once the link reports its new state.
        /// </summary>
        void TerminalPanelCloud_DisconnectPMT(object sender, EventArgs e)
        {
            Remoter.Instance.EnableActive = false;
        }

        void TerminalPanelLAN_DoDisconnectPMT(object sender, EventArgs e)
        {
            Remoter.Instance.EnableActive = false;
        }

        /// <summary>
        /// SetLidarMode runs on a new thread so the UI does not wait for the device; a result
        /// without a value means the mode was not set, and the switch is told on the UI thread to
        /// undo its request.
        /// </summary>
        void ModeSwitch_RequestOnBoardMode(object sender, EventArgs e)
        {
            Thread thd = new Thread(param =>
                {
                    if (!Remoter.Instance.SetLidarMode(LidarMode.OnBoard).HasValue)
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            _modeSwitch.CancelRequest();
                        }));
                });
            thd.Start();
        }

        /// <summary>
        /// Same pattern as the on-board request, for the normal mode.
        /// </summary>
        void ModeSwitch_RequestNormalMode(object sender, EventArgs e)
        {
            Thread thd = new Thread(param =>
            {
                if (!Remoter.Instance.SetLidarMode(LidarMode.Normal).HasValue)
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        _modeSwitch.CancelRequest();
                    }));
            });
            thd.Start();
        }

        /// <summary>
        /// Deactivates the link and saves the durations as whole numbers, so the next start shows
        /// the last values used.
        /// </summary>
        void RemoterWindow_Closed(object sender, EventArgs e)
        {
            Remoter.Instance.EnableActive = false;
            Properties.Settings.Default.Duration = (int)AcquisitionTime;
            Properties.Settings.Default.TotalDuration = (int)TotalDuration;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Acts only when mapLayer is a MapTileLayer; any other layer is left unchanged.
        /// </summary>
        void MapStyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_map.Layers["mapLayer"] is MapTileLayer)
                (_map.Layers["mapLayer"] as MapTileLayer).MapStyle = (MapStyle)_mapStyle.SelectedValue;
        }

        void MapSource_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_map.Layers["mapLayer"] is MapTileLayer)
                (_map.Layers["mapLayer"] as MapTileLayer).MapSource = (MapSource)_mapSource.SelectedValue;

            // Baidu turns UseMarsProjection on, Google and Tianditu turn it off, and any other
            // source keeps the previous value.
            switch ((MapSource)_mapSource.SelectedValue)
            {
                case MapSource.Baidu:
                    UseMarsProjection = true;
                    break;
                case MapSource.Google:
                case MapSource.Tianditu:
                    UseMarsProjection = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirrors parameters reported by the device into the window. Setting DetectMode here can
        /// rebuild the views through its change callback; points and the angle interval are taken
        /// only when the device sends a non-empty point list, whose first and last entries become
        /// FirstPoint and LastPoint.
        /// </summary>
        private void Instance_DetectParametersChanged(object sender, DetectParametersChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                DetectMode = e.DetectParameters.DetectMode;
                AcquisitionTime = e.DetectParameters.Duration;
                TotalDuration = e.DetectParameters.TotalDuration;
                Resolution = e.DetectParameters.Resolution;
                SelectedFrequency = e.DetectParameters.Frequency;
                if (e.DetectParameters.Points != null && e.DetectParameters.Points.Length > 0)
                {
                    FirstPoint = e.DetectParameters.Points.First();
                    LastPoint = e.DetectParameters.Points.Last();
                    ScanAngleInterval = e.DetectParameters.ScanInterval;
                }
            }));
        }

        /// <summary>
        /// Starts the load message at 0 and clears the count so an empty download is recognised at
        /// the end.
        /// </summary>
        void DataLoader_DownloadingDataBegin(object sender, EventArgs e)
        {
            newDataCount = 0;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                _messagePanel.Message = string.Format("正在加载 ... {0}", 0);
            }));
        }

        void DataLoader_DownLoadingRawDataProgressChanged(object sender, PMTracer.ProgressChangedEventArgs e)
        {
            // The posted action reads newDataCount when it runs, not when the event fired, so a
            // message can show a count newer than this event's.
            newDataCount = e.Progress;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                _messagePanel.Message = string.Format("正在加载 ... {0}", newDataCount);
            }));
        }

        /// <summary>
        /// With no new records the view is not refreshed. Otherwise the message shows the number of
        /// raw records held and the acquisition time of the last one, and the current view's end
        /// hook reloads or redraws.
        /// </summary>
        void DataLoader_DownloadingDataEnd(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (newDataCount == 0)
                    _messagePanel.Message = string.Format("没有新数据。");
                else
                {
                    if (Remoter.Instance.RawDatas.Collection.Count > 0)
                        _messagePanel.Message = string.Format("{0},{1}。", Remoter.Instance.RawDatas.Collection.Count, Remoter.Instance.RawDatas.Collection.Last().AcquiredAt);
                    if (DataQueryEndOperation != null)
                        DataQueryEndOperation();
                }
            }));
        }

        /// <summary>
        /// Shows the remote camera button only while the link is Idle and the device reports a
        /// remote camera; any other state closes an open camera window and hides the button.
        /// </summary>
        void OnConnectingStateChanged(object sender, ConnectingStateChangedEventArgs e)
        {
            if (e.NewState == DaldaRen.Tools.RemoterState.Idle)
            {
                if(Remoter.Instance.EnableRemoteCam)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        remoteCamContainner.Visibility = Visibility.Visible;
                    }));
                }
                else
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (_camWnd != null)
                        {
                            _camWnd.Close();
                            _camWnd = null;
                        }
                        remoteCamContainner.Visibility = Visibility.Collapsed;
                    }));
                }
                
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (_camWnd != null)
                    {
                        _camWnd.Close();
                        _camWnd = null;
                    }
                    remoteCamContainner.Visibility = Visibility.Collapsed;
                }));
            }
        }

        /// <summary>
        /// Copies the window's properties into Remoter.Instance.DetectParameters by mode, saves the
        /// energy factor, then starts acquisition without waiting for it. Tilt sends a computed
        /// point list plus the sweep ends; Scan sends the sweep ends and clears the list; Sailing
        /// and all other modes send the duration and clear the list.
        /// </summary>
        void StartAcquisitionExcuted(object sender, ExecutedRoutedEventArgs e)
        {
            #region 组成参数
            Remoter.Instance.DetectParameters.DetectMode = DetectMode;
            // A resolution below 7.5 is raised to 7.5: 5 becomes 7.5, while the default 15 passes
            // unchanged.
            if (Resolution < 7.5f)
                Remoter.Instance.DetectParameters.Resolution = 7.5f;
            else
                Remoter.Instance.DetectParameters.Resolution = Resolution;
            Remoter.Instance.DetectParameters.Frequency = SelectedFrequency;
            if (Remoter.Instance.DetectParameters.DetectMode == DaldaRen.Tools.DetectMode.Tilt)
            {
                // The point list runs from FirstPoint to LastPoint in ScanAngleInterval steps, and
                // the same ends are also sent as separate start and end values.
                Remoter.Instance.DetectParameters.Points = CaculateScanPointsEx();
                Remoter.Instance.DetectParameters.StartHeading = (float)FirstPoint.X;
                Remoter.Instance.DetectParameters.StartPitch = (float)FirstPoint.Y;
                Remoter.Instance.DetectParameters.EndHeading = (float)LastPoint.X;
                Remoter.Instance.DetectParameters.EndPitch = (float)LastPoint.Y;
                Remoter.Instance.DetectParameters.Duration = (int)AcquisitionTime;
                Remoter.Instance.DetectParameters.ScanInterval = (float)ScanAngleInterval;
                Remoter.Instance.DetectParameters.TotalDuration = (int)TotalDuration;
            }
            else if (Remoter.Instance.DetectParameters.DetectMode == DaldaRen.Tools.DetectMode.Scan)
            {
                Remoter.Instance.DetectParameters.StartHeading = (float)FirstPoint.X;
                Remoter.Instance.DetectParameters.StartPitch = (float)FirstPoint.Y;
                Remoter.Instance.DetectParameters.EndHeading = (float)LastPoint.X;
                Remoter.Instance.DetectParameters.EndPitch = (float)LastPoint.Y;
                Remoter.Instance.DetectParameters.Duration = (int)AcquisitionTime;
                Remoter.Instance.DetectParameters.ScanInterval = (float)ScanAngleInterval;
                Remoter.Instance.DetectParameters.TotalDuration = (int)TotalDuration;
                Remoter.Instance.DetectParameters.Points = null;
            }
            else if (Remoter.Instance.DetectParameters.DetectMode == DaldaRen.Tools.DetectMode.Sailing)
            {
                Remoter.Instance.DetectParameters.Duration = (int)AcquisitionTime;
                Remoter.Instance.DetectParameters.Points = null;
            }
            else
            {
                Remoter.Instance.DetectParameters.Duration = (int)AcquisitionTime;
                Remoter.Instance.DetectParameters.Points = null;
            }



            // Saving the factor at each start lets the next session restore the energy level
            // chosen now.
            Properties.Settings.Default.EnergyFactor = SelectedEnergy / 20f;
            Properties.Settings.Default.Save();
            #endregion

            Remoter.Instance.StartAcquisitionAsync();
        }

        void StopAcquisitionExcuted(object sender, ExecutedRoutedEventArgs e)
        {
            Remoter.Instance.StopAcquisitionAsync();
        }

        /// <summary>
        /// Direction changes from the map locator and the pitch adjuster reach the device only
        /// while the link is Idle and acquisition is Running; at other times the request is
        /// dropped.
        /// </summary>
        void OnNewPitchRequested(object sender, NewPitchRequestedEventArgs e)
        {
            if (Remoter.Instance.ConnectingState == DaldaRen.Tools.RemoterState.Idle && Remoter.Instance.AcquisitionStatu.Statu == DaldaRen.Tools.ItemStatu.Running)
                Remoter.Instance.SetPitch(e.NewPitch);
        }

        void OnNewHeadingRequested(object sender, NewHeadingRequestedEventArgs e)
        {
            if (Remoter.Instance.ConnectingState == DaldaRen.Tools.RemoterState.Idle && Remoter.Instance.AcquisitionStatu.Statu == DaldaRen.Tools.ItemStatu.Running)
                Remoter.Instance.SetHeading(e.NewHeading);
        }


        // 新的查询器广播
        private void FixedViewDataLoader_OnDataQueryBegin()
        {
        }

        /// <summary>
        /// After a download, reloads calculated data for the selected algorithms over the last
        /// Remoter.Instance.TimeSpan hours: with TimeSpan 6 at 12:00 the range is 06:00 to 12:00.
        /// </summary>
        private void FixedViewDataLoader_OnDataQueryEnd()
        {
            Remoter.Instance.DataLoader.LoadCaculatedDataAsync(_fixDetectDataView.SelectedAlgrithms, new DateTimeRange { Min = DateTime.Now.AddHours(-Remoter.Instance.TimeSpan), Max = DateTime.Now });
        }

        private void FixedViewDataLoader_RuntimeDataQueryRespond(LidarRawData raw, Scan scan)
        {
        }

        // 地图数据查询器响应
        private void MapViewDataLoader_OnDataQueryBegin()
        {
        }

        /// <summary>
        /// Extends the current scan's end time to the newest raw record and redraws the horizontal
        /// heatmap; nothing happens when there is no raw data or no current scan.
        /// </summary>
        private void MapViewDataLoader_OnDataQueryEnd()
        {
            if (Remoter.Instance.RawDatas.Collection.LastOrDefault() != null)
            {
                if (_scanDataGraph.ScanInfo != null)
                {
                    _scanDataGraph.ScanInfo.EndAt = Remoter.Instance.RawDatas.Collection.LastOrDefault().AcquiredAt;
                    _scanDataGraph.UpdateGraph();
                }
            }
        }

        private void MapViewDataLoader_RuntimeDataQueryRespond(LidarRawData raw, Scan scan)
        {
        }

        /// <summary>
        /// Each mode switch tears down both view families before building one. Teardown sets the
        /// query delegates to null, so the setup call must come last or the new view's hooks would
        /// be wiped.
        /// </summary>
        private void SetFixModeView()
        {
            ClearMapView();
            RemoveFixView();
            SetupFixView();
        }

        private void SetScanModeView()
        {
            RemoveFixView();
            ClearMapView();
            SetupMapView();
        }

        /// <summary>
        /// Sailing uses the same fixed data view as Fix.
        /// </summary>
        private void SetSailingModeView()
        {
            ClearMapView();
            RemoveFixView();
            SetupFixView();
        }

        /// <summary>
        /// Saves the map extent and puts it back after the rebuild, so switching modes keeps the
        /// area being viewed. Scan and Tilt share the map view; a mode not listed rebuilds nothing.
        /// </summary>
        private void UpdateViewByDetectMode(DetectMode mode)
        {
            var extent = _map.Extent;
            switch (mode)
            {
                case DaldaRen.Tools.DetectMode.Fix:
                    {
                        SetFixModeView();
                        break;
                    }
                case DaldaRen.Tools.DetectMode.Scan:
                case DaldaRen.Tools.DetectMode.Tilt:
                    {
                        SetScanModeView();
                        break;
                    }
                case DaldaRen.Tools.DetectMode.Sailing:
                    {
                        SetSailingModeView();
                        break;
                    }
            }

            _map.Extent = extent;
        }

        /// <summary>
        /// Changing the selected algorithms reloads calculated data for the last 24 hours, a fixed
        /// span unlike the TimeSpan-hours span used after downloads.
        /// </summary>
        private void FixDetectDataView_SelectedAlgrithmsChanged(object sender, SelectedAlgrithmsChangedEventArgs e)
        {
            Remoter.Instance.DataLoader.LoadCaculatedDataAsync(e.SelectedValue, new DateTimeRange { Min = DateTime.Now.AddDays(-1), Max = DateTime.Now });
        }

        /// <summary>
        /// Builds the fixed-mode data view that RemoveFixView tears down: it shows the Remoter's
        /// live data through its loader, and a download or an algorithm change reloads it.
        /// </summary>
        private void SetupFixView()
        {
            itemProjection.Visibility = Visibility.Visible;
            itemFixedTimeSpan.Visibility = Visibility.Visible;
            // Offers every GraphProjection value; the view's projection is bound to the chosen
            // item below.
            projectionSelector.ItemsSource = Enum.GetValues(typeof(GraphProjection));

            _fixDetectDataView = new RunningParamsDataView();
            _fixDetectDataView.DataLoader = Remoter.Instance.DataLoader;
            _fixDetectDataView.RawDatas = Remoter.Instance.RawDatas;
            // Starts from the current energy level; later changes arrive through
            // OnSelectedEnergyChanged.
            _fixDetectDataView.EnergyFactor = SelectedEnergy / 20f;
            _fixDetectDataView.SetBinding(DataView.UseFactorForEnergyProperty, new Binding("UseFactorForEnergy") { Source = this });
            _fixDetectDataView.SetBinding(DataView.GraphProjectionProperty, new Binding("SelectedItem") { Source = projectionSelector });
            // Unsubscribed in RemoveFixView before the view is dropped.
            _fixDetectDataView.SelectedAlgrithmsChanged += FixDetectDataView_SelectedAlgrithmsChanged;

            DataQueryBeginOperation = FixedViewDataLoader_OnDataQueryBegin;
            DataQueryEndOperation = FixedViewDataLoader_OnDataQueryEnd;
            RuntimeDataQueryRespondOperation = FixedViewDataLoader_RuntimeDataQueryRespond;
            _fixViewDocker.Children.Add(_fixDetectDataView);
        }

        /// <summary>
        /// Builds the scan views that ClearMapView tears down: the sector heatmap and its cursor on
        /// the map, the scan square, the palette, opacity and detail panels, and the vertical
        /// section in a draggable panel over the map.
        /// </summary>
        private void SetupMapView()
        {
            itemScanCaculatedDataType.Visibility = Visibility.Visible;
            // _colorSampler must exist before CreateSectorDataGraph is called, because each graph
            // takes its Palette.
            _colorSampler = new PalettePanel();
            _opacityConfigPanel = new OpacityConfigPanel();
            _areaWavePanel = new AreaUI.DataDetailPanel();
            _areaWavePanelContainner = new DraggablePanel { Content = _areaWavePanel };
            _stackRightBottom.Children.Add(_areaWavePanelContainner);
            _stackRightBottom.Children.Add(_colorSampler);
            _stackRightBottom.Children.Add(_opacityConfigPanel);
            // The algorithm list is filled only on the first scan setup, so a later rebuild keeps
            // the user's choice; index 0 selects ExtinctionCoefficient, whose palette range is 0
            // to 0.1.
            if (sanCaculatedDataTypeSelector.ItemsSource == null)
            {
                sanCaculatedDataTypeSelector.ItemsSource = new[] { Algrithm.ExtinctionCoefficient, Algrithm.AerosolExtinctionCoefficient, Algrithm.Visibility, Algrithm.ParticulateMassConcentrationME, Algrithm.HorizontalPolarizationRatio, Algrithm.Sum };
                sanCaculatedDataTypeSelector.SelectedIndex = 0;
            }
            _colorSampler.Palette.Range = GetRangeByAlgrithm((Algrithm)sanCaculatedDataTypeSelector.SelectedItem);

            _scanDataGraph = CreateSectorDataGraph(SectorDataGraphDisplayMode.Horizontal);
            // The range limit checkbox and text apply to the horizontal graph only.
            _scanDataGraph.SetBinding(SectorDataGraph.EnableRangeLimitProperty, new Binding("IsChecked") { Source = _cbxEnalbeRangeLimitation });
            _scanDataGraph.SetBinding(SectorDataGraph.RangeLimitationProperty, new Binding("Text") { Source = _txtLimitation });
            _scanDataPlottor = new BL::Plotter2D();
            _scanDataPlottor.Children.Add(_scanDataGraph);
            _scanDataCursorPlottor = new BL::Plotter2D();
            // The cursor and its segment sit on a second plotter layered above the heatmap
            // plotter; UpdatePlotterDomain keeps both plotters on the map extent.
            _scanDataGraphCursor = new AreaUI.SectorDataCursor { Graph = _scanDataGraph, Plotter = _scanDataCursorPlottor };
            _scanDataGraphCursorLine = new AreaUI.SectorDataCursorSegment { DataCursor = _scanDataGraphCursor };
            _scanDataCursorPlottor.Children.Add(_scanDataGraphCursorLine);
            _scanDataCursorPlottor.Children.Add(_scanDataGraphCursor);
            _scanDataGraphCursor.SelectedDataChanged += DataGraphCursor_SelectedDataChanged;
            _scanDataGraphCursor.SelectedRawDataChanged += DataGraphCursor_SelectedRawDataChanged;

            _scanViewControl = new ScanViewControl();
            // The scan square spans FirstPoint.X to LastPoint.X at FirstPoint's pitch and is
            // placed at the unit's location.
            _scanViewControl.SetBinding(ScanViewControl.ScanFromProperty, new Binding("FirstPoint.X") { Source = this });
            _scanViewControl.SetBinding(ScanViewControl.ScanToProperty, new Binding("LastPoint.X") { Source = this });
            _scanViewControl.SetBinding(ScanViewControl.PitchProperty, new Binding("FirstPoint.Y") { Source = this });
            _scanViewControl.SetBinding(ScanViewControl.LocationProperty, new Binding("UnitLocation") { Source = Remoter.Instance });
            _scanViewControl.SetBinding(ScanViewControl.UseMarsProjectionProperty, new Binding("UseMarsProjection") { Source = this });

            _elementsLayer.Children.Add(_scanDataPlottor);
            _elementsLayer.Children.Add(_scanViewControl);
            _elementsLayer.Children.Add(_scanDataCursorPlottor);
            // Updating on both ExtentChanging and ExtentChanged keeps the overlays aligned while a
            // pan or zoom is under way, not only after it.
            _map.ExtentChanging += Map_ExtentChanging;
            _map.ExtentChanged += Map_ExtentChanged;
            UpdatePlotterDomain();

            _verticalDataHeatmap = CreateSectorDataGraph(SectorDataGraphDisplayMode.Vertical);
            _verticalScanDataPlotter = new Plotter2DEx();
            _verticalDataGraphCursor = new AreaUI.SectorDataCursor { Graph = _verticalDataHeatmap, Plotter = _verticalScanDataPlotter };
            _verticalDataGraphCursorLine = new AreaUI.SectorDataCursorSegment { DataCursor = _verticalDataGraphCursor };
            _verticalScanDataPlotter.Children.Add(_verticalDataHeatmap);
            _verticalScanDataPlotter.Children.Add(_verticalDataGraphCursorLine);
            _verticalScanDataPlotter.Children.Add(_verticalDataGraphCursor);
            // Both cursors feed the same detail panel, so the one moved last decides what it
            // shows.
            _verticalDataGraphCursor.SelectedDataChanged += DataGraphCursor_SelectedDataChanged;
            _verticalDataGraphCursor.SelectedRawDataChanged += DataGraphCursor_SelectedRawDataChanged;
            // Fixed 400 by 240 panel; the canvas around it lets it be dragged over the map view.
            _verticalScanDataContainner = new DraggablePanel { Content = _verticalScanDataPlotter, Width = 400, Height = 240 };
            _canvasForDraggablePanel = new Canvas();
            _canvasForDraggablePanel.Children.Add(_verticalScanDataContainner);
            _mapView.Children.Add(_canvasForDraggablePanel);

            DataQueryBeginOperation = MapViewDataLoader_OnDataQueryBegin;
            DataQueryEndOperation = MapViewDataLoader_OnDataQueryEnd;
            RuntimeDataQueryRespondOperation = MapViewDataLoader_RuntimeDataQueryRespond;
            // Called last because the picking tool takes _scanDataGraph.
            InitTools();
        }

        private SectorDataGraph CreateSectorDataGraph(SectorDataGraphDisplayMode mode)
        {
            // Both graphs get the sampler's Palette, whose Range the algorithm selector sets, plus
            // the Remoter's loader and raw data.
            var graph = new SectorDataGraph { DisplayMode = mode, Palette = _colorSampler.Palette };
            graph.DataLoader = Remoter.Instance.DataLoader;
            graph.RawDatas = Remoter.Instance.RawDatas;
            // ScanInfo follows Remoter.Instance.CurrentScan and the algorithm follows the
            // selector, so the horizontal and vertical graphs draw the same scan and quantity.
            graph.SetBinding(SectorDataGraph.ScanInfoProperty, new Binding("CurrentScan") { Source = Remoter.Instance });
            graph.SetBinding(SectorDataGraph.AlgrithmProperty, new Binding("SelectedItem") { Source = sanCaculatedDataTypeSelector });
            graph.SetBinding(SectorDataGraph.UseMarsProjectionProperty, new Binding("UseMarsProjection") { Source = this });
            return graph;
        }

        /// <summary>
        /// Does nothing when no fixed view exists, as on first load or after a scan view.
        /// </summary>
        private void RemoveFixView()
        {
            if (_fixDetectDataView != null)
            {
                itemProjection.Visibility = Visibility.Collapsed;
                itemFixedTimeSpan.Visibility = Visibility.Collapsed;

                DataQueryBeginOperation = null;
                DataQueryEndOperation = null;
                RuntimeDataQueryRespondOperation = null;
                // The view is unhooked and its bindings cleared before removal, so the discarded
                // view no longer reacts to algorithm changes or to this window's properties.
                _fixDetectDataView.SelectedAlgrithmsChanged -= FixDetectDataView_SelectedAlgrithmsChanged;

                BindingOperations.ClearAllBindings(_fixDetectDataView);
                _fixViewDocker.Children.Remove(_fixDetectDataView);
                _fixDetectDataView = null;
            }
        }

        /// <summary>
        /// Switching the plotted quantity resets the palette range to that quantity's default span
        /// from GetRangeByAlgrithm.
        /// </summary>
        private void SanCaculatedDataTypeSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _colorSampler.Palette.Range = GetRangeByAlgrithm((Algrithm)sanCaculatedDataTypeSelector.SelectedItem);
        }

        /// <summary>
        /// The map's context menu gets one toggle item for the picking tool; DisposeTools removes
        /// the menu when the scan view is torn down.
        /// </summary>
        private void InitTools()
        {
            _pkdTool = new PickingDataTool();
            _pkdTool.Map = _map;
            _pkdTool.Graph = _scanDataGraph;
            ContextMenu cm = new ContextMenu();
            MenuItem mi = new MenuItem { Header = _pkdTool.DisplayName };
            mi.Click += MenuPickData_Click;
            cm.Items.Add(mi);
            _map.ContextMenu = cm;
        }

        private void DisposeTools()
        {
            _pkdTool = null;
            _map.ContextMenu = null;
        }

        /// <summary>
        /// Toggles the tool and mirrors its state into the menu item's check mark.
        /// </summary>
        private void MenuPickData_Click(object sender, RoutedEventArgs e)
        {
            _pkdTool.IsEnable = !_pkdTool.IsEnable;
            (sender as MenuItem).IsChecked = _pkdTool.IsEnable;
        }

        /// <summary>
        /// Shared by the horizontal and vertical cursors.
        /// </summary>
        private void DataGraphCursor_SelectedDataChanged(object sender, AreaUI.SelectedDataChangedEventArgs e)
        {
            _areaWavePanel.DetailData = e.Data;
        }

        private void DataGraphCursor_SelectedRawDataChanged(object sender, AreaUI.SelectedRawDataChangedEventArgs e)
        {
            _areaWavePanel.RawDataInfo = e.Selected;
        }
        /// <summary>
        /// Undoes SetupMapView in three parts: the horizontal overlay and side panels, then the
        /// vertical section, then the map view's grid placement. Each part tests its own field
        /// first, so with no scan view present only tools, delegates, extent handlers and layout
        /// are reset.
        /// </summary>
        private void ClearMapView()
        {
            DisposeTools();

            #region 清理二维扩展窗口
            itemScanCaculatedDataType.Visibility = Visibility.Collapsed;
            DataQueryBeginOperation = null;
            DataQueryEndOperation = null;
            RuntimeDataQueryRespondOperation = null;
            _map.ExtentChanging -= Map_ExtentChanging;
            _map.ExtentChanged -= Map_ExtentChanged;
            // Order for the horizontal overlay: unhook cursor events and cut graph links, remove
            // the objects from their parents, clear bindings, then set the fields to null.
            if (_scanDataGraph != null)
            {
                _scanDataGraph.RawDatas = null;
                _scanDataGraphCursor.SelectedDataChanged -= DataGraphCursor_SelectedDataChanged;
                _scanDataGraphCursor.SelectedRawDataChanged -= DataGraphCursor_SelectedRawDataChanged;
                _scanDataGraphCursor.Graph = null;
                _scanDataGraphCursorLine.DataCursor = null;

                _elementsLayer.Children.Remove(_scanDataPlottor);
                _elementsLayer.Children.Remove(_scanViewControl);
                _elementsLayer.Children.Remove(_scanDataCursorPlottor);

                _scanDataPlottor.Children.Remove(_scanDataGraph);
                _scanDataCursorPlottor.Children.Remove(_scanDataGraphCursorLine);
                _scanDataCursorPlottor.Children.Remove(_scanDataGraphCursor);

                BindingOperations.ClearAllBindings(_scanDataPlottor);
                BindingOperations.ClearAllBindings(_scanViewControl);
                BindingOperations.ClearAllBindings(_scanDataGraph);

                _scanDataGraphCursor = null;
                _scanDataGraphCursorLine = null;
                _scanDataGraph.DataLoader = null;
                _scanDataGraph = null;
                _scanDataPlottor = null;
                _scanViewControl = null;
                _scanDataCursorPlottor = null;
            }
            // Clearing Content detaches the detail panel from its DraggablePanel before both are
            // dropped.
            if (_areaWavePanelContainner != null)
            {
                _stackRightBottom.Children.Remove(_areaWavePanelContainner);
                _areaWavePanelContainner.Content = null;
            }
            if (_areaWavePanel != null)
            {
                BindingOperations.ClearAllBindings(_areaWavePanel);
                _areaWavePanel = null;
            }
            if (_colorSampler != null)
            {
                _stackRightBottom.Children.Remove(_colorSampler);
                _colorSampler = null;
            }
            if (_opacityConfigPanel != null)
            {
                _stackRightBottom.Children.Remove(_opacityConfigPanel);
                _opacityConfigPanel = null;
            }
            #endregion

            #region 清理竖直视图扩展窗口
            // The canvas is created last in SetupMapView and is taken here as the sign that the
            // vertical section exists.
            if (_canvasForDraggablePanel != null)
            {
                _verticalDataHeatmap.RawDatas = null;
                _verticalDataGraphCursor.SelectedDataChanged -= DataGraphCursor_SelectedDataChanged;
                _verticalDataGraphCursor.SelectedRawDataChanged -= DataGraphCursor_SelectedRawDataChanged;

                _mapView.Children.Remove(_canvasForDraggablePanel);
                _canvasForDraggablePanel.Children.Remove(_verticalScanDataContainner);
                _verticalScanDataContainner.Content = null;
                _verticalScanDataPlotter.Children.Remove(_verticalDataHeatmap);
                _verticalScanDataPlotter.Children.Remove(_verticalDataGraphCursorLine);
                _verticalScanDataPlotter.Children.Remove(_verticalDataGraphCursor);

                BindingOperations.ClearAllBindings(_verticalDataHeatmap);
                _verticalDataHeatmap.DataLoader = null;
                // Unlike the horizontal graph, the vertical heatmap also drops its Palette.
                _verticalDataHeatmap.Palette = null;

                _verticalDataGraphCursor.Graph = null;
                _verticalDataGraphCursorLine.DataCursor = null;

                _canvasForDraggablePanel = null;
                _verticalScanDataContainner = null;
                _verticalDataHeatmap = null;
                _verticalScanDataPlotter = null;
                _verticalDataGraphCursor = null;
                _verticalDataGraphCursorLine = null;
            }
            #endregion

            // Returns the map view to column 0, row 1 with single spans and a 2-pixel margin.
            Grid.SetColumn(_mapView, 0);
            Grid.SetRow(_mapView, 1);
            Grid.SetRowSpan(_mapView, 1);
            Grid.SetColumnSpan(_mapView, 1);
            _mapView.Margin = new Thickness(2);

            GC.Collect();
        }

        private void Map_ExtentChanged(object sender, ExtentEventArgs e)
        {
            UpdatePlotterDomain();
        }

        private void Map_ExtentChanging(object sender, ExtentEventArgs e)
        {
            UpdatePlotterDomain();
        }

        /// <summary>
        /// Gives both plotters the map's current envelope and sets their visible data rectangle to
        /// the same extent, so plot coordinates match map coordinates. For an extent from (100,
        /// 200) to (400, 500) the rectangle starts at (100, 200) and is 300 wide and 300 high. A
        /// null extent leaves them as they are.
        /// </summary>
        private void UpdatePlotterDomain()
        {
            if (_map.Extent != null)
            {
                ElementLayer.SetEnvelope(_scanDataPlottor, _map.Extent);
                ElementLayer.SetEnvelope(_scanDataCursorPlottor, _map.Extent);
                _scanDataPlottor.Visible = new BL::DataRect(_map.Extent.XMin, _map.Extent.YMin, _map.Extent.Width, _map.Extent.Height);
                _scanDataCursorPlottor.Visible = _scanDataPlottor.Visible;
            }
        }
        #endregion

        #region 菜单事件
        /// <summary>
        /// Shows the map load failure notice when the tile layer fails to initialise.
        /// </summary>
        private void TileLayer_InitializationFailed(object sender, EventArgs e)
        {
            txtLoadMapFailed.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Pans the map to the unit: its location is passed through GPSToMars.ToMars when
        /// UseMarsProjection is on, then projected from geographic to Web Mercator for the map.
        /// Without a known location nothing happens.
        /// </summary>
        void GPSLocateButton_Click(object sender, RoutedEventArgs e)
        {
            if (Remoter.Instance.UnitLocation != null)
            {
                var projection = new WebMercator();
                MapPoint gps = null;
                if (UseMarsProjection)
                {
                    GeoLocation marsLocation = GPSToMars.ToMars(Remoter.Instance.UnitLocation);
                    gps = new MapPoint(marsLocation.Longitude, marsLocation.Latitude);
                }
                else
                {
                    gps = new MapPoint(Remoter.Instance.UnitLocation.Longitude, Remoter.Instance.UnitLocation.Latitude);
                }

                var webmercatorPoint = projection.FromGeographic(gps);
                _map.PanTo(webmercatorPoint);
            }
        }

        /// <summary>
        /// The dialog opens only while the link is Idle and is shown modally without an owner.
        /// </summary>
        void BtnSetFakeHeading_Click(object sender, RoutedEventArgs e)
        {
            if (Remoter.Instance.ConnectingState == DaldaRen.Tools.RemoterState.Idle)
            {
                FakeHeadingSetupDlg headingDlg = new FakeHeadingSetupDlg();
                headingDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Edits algorithm parameters. The dialog is filled from current state; on OK the loader's
        /// methods are updated, the extinction method is saved as an int when asked for, and the
        /// loader gets either the device parameters or those read from the chosen XML file.
        /// </summary>
        void BtnChange_Click(object sender, RoutedEventArgs e)
        {
            SetComputeParamDlg dlg = new SetComputeParamDlg();
            dlg.Dignostic = Properties.Settings.Default.Dignostic;
            dlg.UseDefaultParam = UseDefaultAlgorithmParam;
            if (Remoter.Instance.AlgrithmParams != null)
                dlg.DefaultParams = Remoter.Instance.AlgrithmParams.DeepClone();
            dlg.CPFFileName = _customParamFile;
            dlg.ParticulateMatterMethod = Remoter.Instance.DataLoader.ParticulateMatterMethod;
            dlg.ExtinctionCoefficientMethod = Remoter.Instance.DataLoader.ExtinctionCoefficientMethod;
            dlg.Owner = this;
            if (dlg.ShowDialog() == true)
            {
                UseDefaultAlgorithmParam = dlg.UseDefaultParam;
                Remoter.Instance.DataLoader.ParticulateMatterMethod = dlg.ParticulateMatterMethod;
                Remoter.Instance.DataLoader.ExtinctionCoefficientMethod = dlg.ExtinctionCoefficientMethod;
                if (dlg.SetDefaultExtMethod)
                {
                    Properties.Settings.Default.DefaultExtMethod = (int)dlg.ExtinctionCoefficientMethod;
                    Properties.Settings.Default.Save();
                }
                if (UseDefaultAlgorithmParam)
                    Remoter.Instance.DataLoader.AlgrithmParams = Remoter.Instance.AlgrithmParams;
                else
                {
                    _customParamFile = dlg.CPFFileName;
                    // A file that fails to load shows a message with its path, and the loader
                    // falls back to the device parameters.
                    try
                    {
                        AlgrithmParams userAP = Serializer.FromXMLFile<AlgrithmParams>(_customParamFile);
                        Remoter.Instance.DataLoader.AlgrithmParams = userAP;
                        // 上传反演参数
                        if (dlg.SyncParams)
                        {
                            // An exception from the upload counts as failure and shows a message;
                            // Remoter.Instance.AlgrithmParams is then set to the file's parameters
                            // whatever the result.
                            bool result = false;
                            try
                            {
                                result = Remoter.Instance.UploadAlgrithmParams(userAP);
                            }
                            catch
                            {
                                result = false;
                            }
                            if (!result)
                                MessageBox.Show(string.Format("同步反演参数失败，当前雷达服务版本不支持此项功能。"));
                            Remoter.Instance.AlgrithmParams = userAP;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(string.Format("加载反演参数文件失败，使用设备默认的反演参数，请检查文件\n{0}", _customParamFile));
                        Remoter.Instance.DataLoader.AlgrithmParams = Remoter.Instance.AlgrithmParams;
                    }
                }
            }
            dlg = null;
        }
        #endregion

        /// <summary>
        /// Opens a camera window when none is visible; a hidden or closed window is replaced. LAN
        /// links pass the terminal address, cloud links the PMT name.
        /// </summary>
        private void BtnCamCtrl_Click(object sender, RoutedEventArgs e)
        {
            if (_camWnd == null || _camWnd.IsVisible == false)
            {
                if (Remoter.Instance.EndPoint is LANRemoter)
                    _camWnd = new HikCamWindow(Remoter.Instance.Address);
                else
                    _camWnd = new HikCamWindow(Remoter.Instance.PMTName);
                _camWnd.Owner = this;
                _camWnd.Show();
            }
        }

        /// <summary>
        /// Runs the pan-tilt self-check on the UI thread and waits for its result; like the other
        /// device actions it needs an Idle link and Running acquisition.
        /// </summary>
        private void BtnSelfCheck_Click(object sender, RoutedEventArgs e)
        {
            if (Remoter.Instance.ConnectingState == DaldaRen.Tools.RemoterState.Idle && Remoter.Instance.AcquisitionStatu.Statu == DaldaRen.Tools.ItemStatu.Running)
            {
                if (Remoter.Instance.BeginPantiltSelfCheck())
                    _messagePanel.Message = "电机自检成功";
                else
                    _messagePanel.Message = "电机自检失败";
            }
        }

        /// <summary>
        /// Points the unit straight up with pitch 90, under the same link and acquisition
        /// conditions.
        /// </summary>
        private void BtnGoVertical_Click(object sender, RoutedEventArgs e)
        {
            if (Remoter.Instance.ConnectingState == DaldaRen.Tools.RemoterState.Idle && Remoter.Instance.AcquisitionStatu.Statu == DaldaRen.Tools.ItemStatu.Running)
                Remoter.Instance.SetPitch(90.0);
        }

        private Point[] CaculateScanPoints()
        {
            List<Point> pts = new List<Point>();
            double startHeading = FirstPoint.X;
            double startPitch = FirstPoint.Y;
            double endHeading = LastPoint.X;
            double endPitch = LastPoint.Y;

            if (endHeading < startHeading)
                endHeading += 360.0;

            double deltaPitch = Math.Abs(endPitch - startPitch);
            double deltaHeading = Math.Abs(endHeading - startHeading);
            double tilt = deltaPitch / deltaHeading;
            double spanOfPitch = Math.Sign(endPitch - startPitch) * ScanAngleInterval;
            double heading = startHeading;
            double pitch = startPitch;
            Point pt;
            if (pitch > 90)
                pt = new Point(((heading + 180) > 360) ? (heading + 180) % 360 : heading + 180, 180 - pitch);
            else
                pt = new Point(heading % 360, pitch);
            pts.Add(pt);
            double acc = 0.0;
            do
            {
                if (tilt > 1)
                {
                    acc += ScanAngleInterval / tilt;
                    heading += ScanAngleInterval / tilt;
                    pitch += spanOfPitch;
                }
                else
                {
                    heading += ScanAngleInterval;
                    pitch += spanOfPitch * tilt;
                }
                if (heading > endHeading)
                    heading = endHeading;
                if ((spanOfPitch > 0 && pitch > endPitch) || (spanOfPitch < 0 && pitch < endPitch))
                    pitch = endPitch;
                if (pitch > 90)
                    pt = new Point(((heading + 180) > 360) ? (heading + 180) % 360 : heading + 180, 180 - pitch);
                else
                    pt = new Point((heading > 360) ? heading % 360 : heading, pitch);
                pts.Add(pt);
            } while (heading != endHeading || pitch != endPitch);

            return pts.ToArray();
        }

        /// <summary>
        /// Builds a tilt sweep as (heading, pitch) points from FirstPoint to LastPoint. An end
        /// heading below the start gets 360 added, so the sweep turns toward increasing heading and
        /// output headings above 360 wrap back. The coordinate that changes more advances by
        /// ScanAngleInterval per step and the other by its share, tilt.
        /// </summary>
        private Point[] CaculateScanPointsEx()
        {
            List<Point> pts = new List<Point>();
            double startHeading = FirstPoint.X;
            double startPitch = FirstPoint.Y;
            double endHeading = LastPoint.X;
            double endPitch = LastPoint.Y;

            // Example: the defaults 330 to 30 become 330 to 390, a 60-degree sweep.
            if (endHeading < startHeading)
                endHeading += 360.0;

            double deltaPitch = Math.Abs(endPitch - startPitch);
            double deltaHeading = Math.Abs(endHeading - startHeading);
            // tilt is pitch change per degree of heading; with no heading change it is 1, so pitch
            // steps by the full interval. Example: (90, 0) to (90, 10) keeps heading clamped at 90
            // and gives 11 points.
            double tilt = deltaHeading == 0.0 ? 1.0 : deltaPitch / deltaHeading;
            double spanOfPitch = Math.Sign(endPitch - startPitch) * ScanAngleInterval;
            double heading = startHeading;
            double pitch = startPitch;
            Point pt = new Point(heading % 360, pitch);
            pts.Add(pt);
            do
            {
                // When pitch changes faster, pitch takes the full step and heading the smaller
                // share: (0, 0) to (10, 20) with interval 1 gives tilt 2, heading steps of 0.5,
                // pitch steps of 1, and 21 points.
                if (tilt > 1)
                {
                    heading += ScanAngleInterval / tilt;
                    pitch += spanOfPitch;
                }
                else
                {
                    // Otherwise heading takes the full step: for the default sweep tilt is 0,
                    // pitch stays 0 and heading runs 331, 332 and on to 390, 61 points in all.
                    heading += ScanAngleInterval;
                    pitch += spanOfPitch * tilt;
                }
                // The clamps end the loop: the while test compares exactly, so each coordinate is
                // set to its end value instead of stepping past it.
                if (heading > endHeading)
                    heading = endHeading;
                if ((spanOfPitch > 0 && pitch > endPitch) || (spanOfPitch < 0 && pitch < endPitch))
                    pitch = endPitch;
                // Headings above 360 wrap, so 361 becomes 1 and 390 becomes 30, while exactly 360
                // stays 360.
                pt = new Point((heading > 360) ? heading % 360 : heading, pitch);
                pts.Add(pt);
            } while (heading != endHeading || pitch != endPitch);

            return pts.ToArray();
        }

        /// <summary>
        /// Shows the weather camera panel, or brings an open one to the front.
        /// </summary>
        private void BtnWeatherCamCtrl_Click(object sender, RoutedEventArgs e)
        {
            if (_camPanel == null)
            {
                _camPanel = new EnvCamPanel();
                _camPanel.Show();
                _camPanel.FormClosed += CamPanel_FormClosed;
            }
            else
            {
                _camPanel.BringToFront();
            }
        }

        /// <summary>
        /// Releasing the closed form lets the next click create a new panel.
        /// </summary>
        private void CamPanel_FormClosed(object sender, WF::FormClosedEventArgs e)
        {
            _camPanel.FormClosed -= CamPanel_FormClosed;
            _camPanel.Dispose();
            _camPanel = null;
        }

        /// <summary>
        /// Deletes map tile folders on a worker thread. The folder path comes from the LocalMapPath
        /// value of a registry key under LocalMachine; folders whose names contain one of the four
        /// listed map names are kept, and every other subfolder is deleted with its contents. When
        /// the key is missing nothing is done and no message is shown.
        /// </summary>
        private void btnClearLocalMapData_Click(object sender, RoutedEventArgs e)
        {
            new Thread(param =>
            {
                try
                {
                    var key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\AVORS");
                    if (key != null)
                    {
                        var path = (string)key.GetValue("LocalMapPath");
                        key.Close();
                        var folders = System.IO.Directory.GetDirectories(path);
                        for (int i = 0; i < folders.Length; i++)
                        {
                            // A copy of i is captured because the posted action may run after the
                            // loop has moved on; the shown number counts kept folders as well as
                            // deleted ones.
                            int index = i;
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                _messagePanel.Message = string.Format("清理旧版地图文件夹 ... {0}", index + 1);
                            }));
                            if (folders[i].Contains("GoogleMap") || folders[i].Contains("AMap") || folders[i].Contains("BaiduMap") || folders[i].Contains("Tianditu"))
                                continue;
                            System.IO.Directory.Delete(folders[i],true);
                        }
                        Dispatcher.BeginInvoke(new Action(() =>
                          {
                              _messagePanel.Message = string.Format("清理旧版地图完成 ... ");
                          }));
                    }
                }
                catch (Exception ex)
                {
                    // A missing map path or a locked tile ends the clean-up with a message instead
                    // of ending the program.
                    System.Diagnostics.Trace.WriteLine(ex);
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        _messagePanel.Message = string.Format("清理旧版地图失败 ... {0}", ex.Message);
                    }));
                }
            }).Start();
        }

        #region Help Methods
        /// <summary>
        /// Gives the default palette range for a plotted quantity. Each base value maps to the same
        /// range alone or combined with KLJ, G or both; any other value gets 0 to 1.
        /// </summary>
        private BL::Charts.Range<double> GetRangeByAlgrithm(Algrithm method)
        {
            BL::Charts.Range<double> ret = new BL::Charts.Range<double>(0, 1);
            switch (method)
            {
                // Sum spans 0 to 200000, ten times the Aerosol span below it.
                case Algrithm.Sum:
                case Algrithm.Sum | Algrithm.KLJ:
                case Algrithm.Sum | Algrithm.G:
                case Algrithm.Sum | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 200000);
                        break;
                    }
                case Algrithm.Aerosol:
                case Algrithm.Aerosol | Algrithm.KLJ:
                case Algrithm.Aerosol | Algrithm.G:
                case Algrithm.Aerosol | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 20000);
                        break;
                    }
                case Algrithm.Visibility:
                case Algrithm.Visibility | Algrithm.KLJ:
                case Algrithm.Visibility | Algrithm.G:
                case Algrithm.Visibility | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 1);
                        break;
                    }
                case Algrithm.ExtinctionCoefficient:
                case Algrithm.ExtinctionCoefficient | Algrithm.KLJ:
                case Algrithm.ExtinctionCoefficient | Algrithm.G:
                case Algrithm.ExtinctionCoefficient | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 0.1);
                        break;
                    }
                // Both polarization ratios share 0 to 1.
                case Algrithm.HorizontalPolarizationRatio:
                case Algrithm.HorizontalPolarizationRatio | Algrithm.KLJ:
                case Algrithm.HorizontalPolarizationRatio | Algrithm.G:
                case Algrithm.HorizontalPolarizationRatio | Algrithm.G | Algrithm.KLJ:

                case Algrithm.PerpendicularPolarizationRatio:
                case Algrithm.PerpendicularPolarizationRatio | Algrithm.KLJ:
                case Algrithm.PerpendicularPolarizationRatio | Algrithm.G:
                case Algrithm.PerpendicularPolarizationRatio | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 1);
                        break;
                    }
                case Algrithm.AerosolExtinctionCoefficient:
                case Algrithm.AerosolExtinctionCoefficient | Algrithm.KLJ:
                case Algrithm.AerosolExtinctionCoefficient | Algrithm.G:
                case Algrithm.AerosolExtinctionCoefficient | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 0.1);
                        break;
                    }
                // Smoke and BilinearSurfaceReflection share 0 to 0.5.
                case Algrithm.Smoke:
                case Algrithm.Smoke | Algrithm.KLJ:
                case Algrithm.Smoke | Algrithm.G:
                case Algrithm.Smoke | Algrithm.G | Algrithm.KLJ:

                case Algrithm.BilinearSurfaceReflection:
                case Algrithm.BilinearSurfaceReflection | Algrithm.KLJ:
                case Algrithm.BilinearSurfaceReflection | Algrithm.G:
                case Algrithm.BilinearSurfaceReflection | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 0.5);
                        break;
                    }
                // ParticulateMassConcentrationME and MieResultFilter share 0 to 100.
                case Algrithm.ParticulateMassConcentrationME:
                case Algrithm.ParticulateMassConcentrationME | Algrithm.KLJ:
                case Algrithm.ParticulateMassConcentrationME | Algrithm.G:
                case Algrithm.ParticulateMassConcentrationME | Algrithm.G | Algrithm.KLJ:

                case Algrithm.MieResultFilter:
                case Algrithm.MieResultFilter | Algrithm.KLJ:
                case Algrithm.MieResultFilter | Algrithm.G:
                case Algrithm.MieResultFilter | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 100);
                        break;
                    }
                // SignalIntensity spans 0 to 5000, and TotalBackscatteringCoef below spans 0 to 5.
                case Algrithm.SignalIntensity:
                case Algrithm.SignalIntensity | Algrithm.KLJ:
                case Algrithm.SignalIntensity | Algrithm.G:
                case Algrithm.SignalIntensity | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 5000);
                        break;
                    }
                case Algrithm.TotalBackscatteringCoef:
                case Algrithm.TotalBackscatteringCoef | Algrithm.KLJ:
                case Algrithm.TotalBackscatteringCoef | Algrithm.G:
                case Algrithm.TotalBackscatteringCoef | Algrithm.G | Algrithm.KLJ:
                    {
                        ret = new BL::Charts.Range<double>(0, 5);
                        break;
                    }
                // Unlisted values keep the 0 to 1 range set at the start.
                default:
                    break;
            }
            return ret;
        }

        #endregion
    }
}
