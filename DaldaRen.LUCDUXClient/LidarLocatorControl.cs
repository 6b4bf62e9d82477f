/*
 * Places a lidar unit's marker on an ArcGIS map and turns operator mouse input into heading and
 * scan-sector angles. Changes to Location or UseMarsProjection project the coordinates to Web
 * Mercator and set this control's envelope on its ElementLayer. RemoterState, RunningState and
 * DetectMode choose visual states, and OnApplyTemplate finds the named parts the mouse handlers
 * need and reapplies those states. A right-button drag on the ellipse sets NewHeading and raises
 * NewHeadingRequested on release, and a left-button drag on a handle sets ScanFrom or ScanTo. Both
 * drags need RemoterState LocalizeRemoter and RunningState null or Running.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DaldaRen.Tools;
using ESRI.ArcGIS.Client.Geometry;
using ESRI.ArcGIS.Client.Projection;
using ESRI.ArcGIS.Client;

namespace DaldaRen.LUCDUXClient
{
    /// <summary>
    /// The four groups are independent: each property change moves only its own group, so leaving
    /// LocalizeRemoter sets NotActive but leaves RunningStates at whatever it was last set to.
    /// </summary>
    [TemplateVisualState(Name = "Fix", GroupName = "DetectMode")]
    [TemplateVisualState(Name = "Scan", GroupName = "DetectMode")]
    [TemplateVisualState(Name = "Sailing", GroupName = "DetectMode")]

    [TemplateVisualState(Name = "NotActive", GroupName = "ActiveStates")]
    [TemplateVisualState(Name = "Active", GroupName = "ActiveStates")]

    [TemplateVisualState(Name = "Idle", GroupName = "RunningStates")]
    [TemplateVisualState(Name = "Working", GroupName = "RunningStates")]

    [TemplateVisualState(Name = "NoOperation", GroupName = "Operation")]
    [TemplateVisualState(Name = "ChangingHeading", GroupName = "Operation")]
    public class LidarLocatorControl : Control
    {
        #region Private Fields

        /// <summary>
        /// Converts geographic longitude and latitude to Web Mercator map coordinates in
        /// OnLocationChanged; one instance serves every update.
        /// </summary>
        private WebMercator _projection = new WebMercator();

        /// <summary>
        /// Template parts looked up by name in OnApplyTemplate; they stay null until a template has
        /// been applied, and the mouse handlers and CancelChangeHeading work on them.
        /// </summary>
        private UIElement _startAngleHandle;
        private UIElement _endAngleHandle;
        private UIElement _locationPoint;
        private Button _btnGoNewHeading;
        private TextBlock _txtScanInfo;
        private RadioButton _rbHalf;
        private RadioButton _rbCompleted;
        private ComboBox _cbxScanMode;
        private TextBox _tbxPitchStart;
        private TextBox _tbxPitchEnd;

        /// <summary>
        /// Drag flags set on mouse-down and cleared on mouse-up or cancel; the MouseMove handlers
        /// change angles only while one is set, so plain hovering changes nothing.
        /// </summary>
        private Boolean _startAngleHandleDragging = false;
        private Boolean _endAngleHandleDragging = false;
        private Boolean _newHeadingDragging = false;


        #endregion

        #region Public Dependency Properties

        /// <summary>
        /// 新方位
        /// </summary>
        public static readonly DependencyProperty NewHeadingProperty =
            DependencyProperty.Register(
                "NewHeading",
                typeof(Double),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(0.0));

        /// <summary>
        /// 定位坐标
        /// </summary>
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.Register(
                "Location",
                typeof(GeoLocation),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(null, OnLocationPropertyChanged));

        /// <summary>
        /// Defaults to NoRemoter, which OnStateChanged shows as NotActive; only LocalizeRemoter
        /// lets the heading and sector drags start.
        /// </summary>
        public static readonly DependencyProperty RemoterStateProperty =
            DependencyProperty.Register(
                "RemoterState",
                typeof(RemoterState),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(RemoterState.NoRemoter, OnRemoterStatePropertyChanged));

        /// <summary>
        /// 运行状态
        /// </summary>
        public static readonly DependencyProperty RunningStateProperty =
            DependencyProperty.Register(
                "RunningState",
                typeof(LUCItemStatu),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(null, OnRunningStatePropertyChanged));

        /// <summary>
        /// 侦查方位
        /// </summary>
        public static readonly DependencyProperty HeadingProperty =
            DependencyProperty.Register(
                "Heading",
                typeof(Double),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(0.0));

        /// <summary>
        /// 侦查俯仰
        /// </summary>
        public static readonly DependencyProperty PitchProperty =
            DependencyProperty.Register(
                "Pitch",
                typeof(Double),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(0.0));


        /// <summary>
        /// 扫描起始方位
        /// </summary>
        public static readonly DependencyProperty ScanFromProperty =
            DependencyProperty.Register(
                "ScanFrom",
                typeof(Double),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(330.0, OnScanParamPropertyChanged));

        /// <summary>
        /// 扫描终止方位
        /// </summary>
        public static readonly DependencyProperty ScanToProperty =
            DependencyProperty.Register(
                "ScanTo",
                typeof(Double),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(30.0, OnScanParamPropertyChanged));

        /// <summary>
        /// 扫描起始俯仰
        /// </summary>
        public static readonly DependencyProperty PitchFromProperty =
            DependencyProperty.Register(
                "PitchFrom",
                typeof(Double),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(0.0, OnScanParamPropertyChanged));

        /// <summary>
        /// 扫描终止俯仰
        /// </summary>
        public static readonly DependencyProperty PitchToProperty =
            DependencyProperty.Register(
                "PitchTo",
                typeof(Double),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(0.0, OnScanParamPropertyChanged));

        /// <summary>
        /// 总时长
        /// </summary>
        public static readonly DependencyProperty TotalDurationProperty =
            DependencyProperty.Register(
                "TotalDuration",
                typeof(Int32),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(3600, OnScanParamPropertyChanged));

        /// <summary>
        /// 扫描间隔
        /// </summary>
        public static readonly DependencyProperty ScanIntervalProperty =
            DependencyProperty.Register(
                "ScanInterval",
                typeof(Double),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(1.0, OnScanParamPropertyChanged));

        /// <summary>
        /// 探测范围
        /// </summary>
        public static readonly DependencyProperty DetectingRangeProperty =
            DependencyProperty.Register(
                "DetectingRange",
                typeof(Double),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(30000.0));

        /// <summary>
        /// 定位模式
        /// </summary>
        public static readonly DependencyProperty DetectModeProperty =
            DependencyProperty.Register(
                "DetectMode",
                typeof(DetectMode),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(DetectMode.Fix, OnDetectModePropertyChanged));

        /// <summary>
        /// 端机名称
        /// </summary>
        public static readonly DependencyProperty LidarNameProperty =
            DependencyProperty.Register(
                "LidarName",
                typeof(string),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata((PropertyChangedCallback)null));


        /// <summary>
        /// 使用Mars投影
        /// </summary>
        public static readonly DependencyProperty UseMarsProjectionProperty =
            DependencyProperty.Register(
                "UseMarsProjection",
                typeof(Boolean),
                typeof(LidarLocatorControl),
                new FrameworkPropertyMetadata(true, OnUseMarsProjectionPropertyChanged));


        /// <summary>
        /// Makes WPF look up the default style, and with it the template holding the named parts,
        /// under this type as key.
        /// </summary>
        static LidarLocatorControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LidarLocatorControl), new FrameworkPropertyMetadata(typeof(LidarLocatorControl)));
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Raised with NewHeading both when a right-button heading drag ends and when
        /// btnGoNewHeading is clicked. The control never assigns Heading itself, so the shown
        /// heading changes only when the owner sets that property.
        /// </summary>
        public event EventHandler<NewHeadingRequestedEventArgs> NewHeadingRequested;

        #endregion

        #region Ctr
        #endregion

        #region OnApplyTemplate
        
        public override void OnApplyTemplate()
        {
            // In the designer only, gives LidarName a sample value.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                LidarName = "001";
            }

            _cbxScanMode = Template.FindName("cbxScanMode", this) as ComboBox;
            _rbHalf = Template.FindName("rbHalf", this) as RadioButton;
            _rbCompleted = Template.FindName("rbCompletedDome", this) as RadioButton;
            _tbxPitchStart = Template.FindName("pitchStart", this) as TextBox;
            _tbxPitchEnd = Template.FindName("pitchEnd", this) as TextBox;


            // The ellipse takes the right-button heading drag and the Escape key that cancels it.
            _locationPoint = Template.FindName("ellipse", this) as UIElement;
            _locationPoint.MouseRightButtonDown += LocationPoint_MouseRightButtonDown;
            _locationPoint.MouseMove += LocationPoint_MouseMove;
            _locationPoint.MouseRightButtonUp += LocationPoint_MouseRightButtonUp;
            _locationPoint.KeyDown += LocationPoint_KeyDown;


            // Both handles share one set of handlers; AngleHandle_MouseLeftButtonDown tells them
            // apart by comparing sender with these fields.
            _startAngleHandle = Template.FindName("startAngleHandle", this) as UIElement;
            _startAngleHandle.MouseLeftButtonDown += AngleHandle_MouseLeftButtonDown;
            _startAngleHandle.MouseLeftButtonUp += AngleHandle_MouseLeftButtonUp;
            _startAngleHandle.MouseMove += AngleHandle_MouseMove;

            _endAngleHandle = Template.FindName("endAngleHandle", this) as UIElement;
            _endAngleHandle.MouseLeftButtonDown += AngleHandle_MouseLeftButtonDown;
            _endAngleHandle.MouseLeftButtonUp += AngleHandle_MouseLeftButtonUp;
            _endAngleHandle.MouseMove += AngleHandle_MouseMove;

            _txtScanInfo = Template.FindName("txtScanInfo", this) as TextBlock;

            _btnGoNewHeading = Template.FindName("btnGoNewHeading", this) as Button;
            _btnGoNewHeading.Click += BtnGoNewHeading_Click;

            // CancelChangeHeading releases capture on _locationPoint, so it can only run after
            // that part has been found; it puts the Operation group in NoOperation.
            CancelChangeHeading();
            // Property callbacks that ran before a template existed could not change visual
            // states, so the current DetectMode and remoter/running states are applied again here.
            OnDetectModeChanged();
            OnStateChanged();
        }

        /// <summary>
        /// Lets the operator send NewHeading again without dragging; nothing is raised when no
        /// handler is attached.
        /// </summary>
        void BtnGoNewHeading_Click(object sender, RoutedEventArgs e)
        {
            if (this.NewHeadingRequested != null)
            {
                NewHeadingRequested(this, new NewHeadingRequestedEventArgs() { NewHeading = NewHeading });
            }
        }


        /// <summary>
        /// Escape ends an active heading drag without raising NewHeadingRequested, and NewHeading
        /// keeps the last dragged angle. The key event reaches the ellipse only when keyboard focus
        /// is on it or inside it.
        /// </summary>
        void LocationPoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (_newHeadingDragging && e.Key == Key.Escape)
            {
                CancelChangeHeading();
            }
        }

        /// <summary>
        /// Seeding NewHeading with Heading means a right-click with no movement requests the
        /// current heading. Capturing the mouse keeps MouseMove and the button-up event coming to
        /// the ellipse even after the pointer leaves it, which the drag relies on.
        /// </summary>
        void LocationPoint_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (RemoterState == RemoterState.LocalizeRemoter
                && (RunningState == null || RunningState.Statu == ItemStatu.Running))
            {
                NewHeading = Heading;
                e.Handled = true;
                _newHeadingDragging = true;
                _locationPoint.CaptureMouse();
                VisualStateManager.GoToState(this, "ChangingHeading", true);
            }
        }

        /// <summary>
        /// The drag is reset before the event is raised, so a handler finds the control already in
        /// NoOperation with capture released; NewHeading is not reset, so the handler gets the last
        /// angle set by MouseMove.
        /// </summary>
        void LocationPoint_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_newHeadingDragging)
            {

                e.Handled = true;
                CancelChangeHeading();

                if (this.NewHeadingRequested != null)
                {
                    NewHeadingRequested(this, new NewHeadingRequestedEventArgs() { NewHeading = NewHeading });
                }
            }
        }

        void LocationPoint_MouseMove(object sender, MouseEventArgs e)
        {
            if (_newHeadingDragging)
            {

                e.Handled = true;
                // Turns the pointer position into a compass-style angle, clockwise from straight
                // up, around the center of this control's own box. Atan2 takes the x offset first
                // and the upward offset second; centery - pos.Y is used because screen y grows
                // downward. For a 200x200 control, a pointer at (150,100) gives Atan2(50,0) = 90,
                // and one at (100,150) gives Atan2(0,-50) = 180.
                Point pos = e.GetPosition(this);
                Double centerx = this.ActualWidth / 2;
                Double centery = this.ActualHeight / 2;
                Double theta = System.Math.Atan2(pos.X - centerx, centery - pos.Y) * 180.0 / Math.PI;
                // Atan2 yields -180 to 180 degrees; adding 360 to negative results moves them into
                // 0 to 360, so a pointer at (50,100) gives -90 and becomes 270.
                if (theta < 0)
                {
                    theta += 360;
                }

                NewHeading = theta;
            }
        }

        /// <summary>
        /// Shared by Escape, right-button release and OnApplyTemplate; it leaves NewHeading
        /// unchanged.
        /// </summary>
        void CancelChangeHeading()
        {
            VisualStateManager.GoToState(this, "NoOperation", true);
            _locationPoint.ReleaseMouseCapture();
            _newHeadingDragging = false;
        }

        /// <summary>
        /// Uses the same RemoterState and RunningState condition as the heading drag; only the
        /// pressed handle gets its flag and the mouse capture.
        /// </summary>
        void AngleHandle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (RemoterState == RemoterState.LocalizeRemoter
                && (RunningState == null || RunningState.Statu == ItemStatu.Running))
            {
                if (sender == _startAngleHandle)
                {
                    e.Handled = true;
                    _startAngleHandleDragging = true;
                    _startAngleHandle.CaptureMouse();
                }
                else if (sender == _endAngleHandle)
                {
                    e.Handled = true;
                    _endAngleHandleDragging = true;
                    _endAngleHandle.CaptureMouse();
                }
            }
            
        }

        /// <summary>
        /// The start handle is checked first; each branch writes its angle straight into ScanFrom
        /// or ScanTo on every move.
        /// </summary>
        void AngleHandle_MouseMove(object sender, MouseEventArgs e)
        {
            if (_startAngleHandleDragging)
            {

                e.Handled = true;
                // Same angle computation as LocationPoint_MouseMove: clockwise from up around this
                // control's center, in 0 to 360.
                Point pos = e.GetPosition(this);
                Double centerx = this.ActualWidth / 2;
                Double centery = this.ActualHeight / 2;
                Double theta = System.Math.Atan2(pos.X - centerx, centery - pos.Y) * 180.0 / Math.PI;
                if (theta < 0)
                {
                    theta += 360;
                }
                // Nothing keeps ScanFrom below ScanTo; the defaults 330 and 30 already have
                // ScanFrom greater.
                ScanFrom = theta;
            }
            else if (_endAngleHandleDragging)
            {
                e.Handled = true;
                Point pos = e.GetPosition(this);
                Double centerx = this.ActualWidth / 2;
                Double centery = this.ActualHeight / 2;
                Double theta = System.Math.Atan2(pos.X - centerx, centery - pos.Y) * 180.0 / Math.PI;
                if (theta < 0)
                {
                    theta += 360;
                }
                ScanTo = theta;
            }
        }

        /// <summary>
        /// Releases capture on both handles and clears both flags whichever one was dragging, so
        /// each drag ends at the first left-button release.
        /// </summary>
        void AngleHandle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_startAngleHandleDragging || _endAngleHandleDragging)
            {
                e.Handled = true;
                _startAngleHandle.ReleaseMouseCapture();
                _endAngleHandle.ReleaseMouseCapture();

                _startAngleHandleDragging = false;
                _endAngleHandleDragging = false;
            }
        }
        #endregion


        #region Public Properties
        /// <summary>
        /// 新方位
        /// </summary>
        public Double NewHeading
        {
            // Written during a heading drag with an angle from 0 to 360 and passed in
            // NewHeadingRequested; defaults to 0.
            get { return (Double)GetValue(NewHeadingProperty); }
            set { SetValue(NewHeadingProperty, value); }
        }


        /// <summary>
        /// 定位坐标
        /// </summary>
        public GeoLocation Location
        {
            // Defaults to null; OnLocationChanged does nothing while it is null.
            get { return (GeoLocation)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Location and UseMarsProjection changes both go through OnLocationChanged, so a change to
        /// either places the control again.
        /// </summary>
        private static void OnLocationPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((LidarLocatorControl)sender).OnLocationChanged();
        }

        private void OnLocationChanged()
        {
            // A null Location leaves the control where it was last placed.
            if(Location!=null)
            {
            ESRI.ArcGIS.Client.Geometry.Geometry geo;
            // With UseMarsProjection true, the default, the coordinates pass through
            // GPSToMars.ToMars before projection; otherwise the raw Longitude and Latitude are
            // projected.
            if(UseMarsProjection)
            {
                GeoLocation mars=GPSToMars.ToMars(Location);
                // MapPoint takes x then y, so longitude goes first.
                geo= _projection.FromGeographic(new MapPoint(mars.Longitude, mars.Latitude));
            }
            else
            {
                geo= _projection.FromGeographic(new MapPoint(Location.Longitude, Location.Latitude));
            }
            // The projected point's extent becomes the envelope the ElementLayer uses to position
            // this control on the map.
            ElementLayer.SetEnvelope(this, geo.Extent);
            }

        }


        public RemoterState RemoterState
        {
            get { return (RemoterState)GetValue(RemoterStateProperty); }
            set { SetValue(RemoterStateProperty, value); }
        }

        private static void OnRemoterStatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((LidarLocatorControl)sender).OnStateChanged();
        }

        /// <summary>
        /// 运行状态
        /// </summary>
        public LUCItemStatu RunningState
        {
            // A null value still allows the drags and is shown as Idle.
            get { return (LUCItemStatu)GetValue(RunningStateProperty); }
            set { SetValue(RunningStateProperty, value); }
        }

        private static void OnRunningStatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((LidarLocatorControl)sender).OnStateChanged();
        }

        /// <summary>
        /// LocalizeRemoter gives Active, plus Working when RunningState.Statu is Waiting and Idle
        /// otherwise, including a null RunningState. Any other RemoterState gives NotActive and
        /// leaves the RunningStates group unchanged. The drag handlers test for Running, not
        /// Waiting, so drags can start while the template shows Idle.
        /// </summary>
        private void OnStateChanged()
        {
            if (RemoterState == RemoterState.LocalizeRemoter)
            {
                VisualStateManager.GoToState(this, "Active", true);

                if (RunningState != null && RunningState.Statu == ItemStatu.Waiting)
                {
                    VisualStateManager.GoToState(this, "Working", true);
                }
                else
                {
                    VisualStateManager.GoToState(this, "Idle", true);
                }
                
            }
            else
            {
                VisualStateManager.GoToState(this, "NotActive", true);
                
            }

        }
        

        /// <summary>
        /// 侦查方位
        /// </summary>
        public Double Heading
        {
            // Read only when a heading drag starts, to seed NewHeading; this control never writes
            // it.
            get { return (Double)GetValue(HeadingProperty); }
            set { SetValue(HeadingProperty, value); }
        }

        /// <summary>
        /// 侦查俯仰
        /// </summary>
        public Double Pitch
        {
            get { return (Double)GetValue(PitchProperty); }
            set { SetValue(PitchProperty, value); }
        }


        /// <summary>
        /// 扫描起始方位
        /// </summary>
        public double ScanFrom
        {
            // Set by dragging the start handle, in 0 to 360; defaults to 330.
            get { return (double)GetValue(ScanFromProperty); }
            set { SetValue(ScanFromProperty, value); }
        }

        /// <summary>
        /// 扫描终止方位
        /// </summary>
        public double ScanTo
        {
            // Set by dragging the end handle, in 0 to 360; defaults to 30.
            get { return (double)GetValue(ScanToProperty); }
            set { SetValue(ScanToProperty, value); }
        }

        /// <summary>
        /// 扫描起始俯仰
        /// </summary>
        public double PitchFrom
        {
            get { return (double)GetValue(PitchFromProperty); }
            set { SetValue(PitchFromProperty, value); }
        }

        /// <summary>
        /// 扫描终止俯仰
        /// </summary>
        public double PitchTo
        {
            get { return (double)GetValue(PitchToProperty); }
            set { SetValue(PitchToProperty, value); }
        }

        /// <summary>
        /// 总时长
        /// </summary>
        public Int32 TotalDuration
        {
            get { return (Int32)GetValue(TotalDurationProperty); }
            set { SetValue(TotalDurationProperty, value); }
        }

        /// <summary>
        /// 扫描间隔
        /// </summary>
        public double ScanInterval
        {
            get { return (double)GetValue(ScanIntervalProperty); }
            set { SetValue(ScanIntervalProperty, value); }
        }

        private static void OnScanParamPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((LidarLocatorControl)sender).OnScanParamChanged();
        }

        private void OnScanParamChanged()
        {
        }

        /// <summary>
        /// 探测范围
        /// </summary>
        public double DetectingRange
        {
            get { return (double)GetValue(DetectingRangeProperty); }
            set { SetValue(DetectingRangeProperty, value); }
        }

        /// <summary>
        /// 定位模式
        /// </summary>
        public DetectMode DetectMode
        {
            get { return (DetectMode)GetValue(DetectModeProperty); }
            set { SetValue(DetectModeProperty, value); }
        }

        private static void OnDetectModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((LidarLocatorControl)sender).OnDetectModeChanged();
        }

        /// <summary>
        /// Fix and LostTrack share the Fix state, Scan goes to Scan, StepScan to PlanarScan and
        /// Tracking to Tracking; a DetectMode value with no case changes no state.
        /// </summary>
        private void OnDetectModeChanged()
        {
            switch (DetectMode)
            {
                case DetectMode.Fix:
                case DetectMode.LostTrack:
                    VisualStateManager.GoToState(this, "Fix", true);

                    break;

                case DetectMode.Scan:
                    VisualStateManager.GoToState(this, "Scan", true);
                    OnScanParamChanged();
                    break;

                case DetectMode.StepScan:
                    VisualStateManager.GoToState(this, "PlanarScan", true);
                    OnScanParamChanged();
                    break;

                case DetectMode.Tracking:
                    VisualStateManager.GoToState(this, "Tracking", true);
                    OnScanParamChanged();
                    break;
            }
        }

        /// <summary>
        /// 端机名称
        /// </summary>
        public String LidarName
        {
            get { return (String)GetValue(LidarNameProperty); }
            set { SetValue(LidarNameProperty, value); }
        }

        /// <summary>
        /// 使用Mars投影
        /// </summary>
        public Boolean UseMarsProjection
        {
            get { return (Boolean)GetValue(UseMarsProjectionProperty); }
            set { SetValue(UseMarsProjectionProperty, value); }
        }

        /// <summary>
        /// Projects the current Location again under the new setting.
        /// </summary>
        private static void OnUseMarsProjectionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((LidarLocatorControl)sender).OnLocationChanged();
        }
        #endregion
    }
}
