/*
 * Templated control around a DynamicDataDisplay plotter. DataBoundary sets the plotter's visible
 * data rectangle, and DetectMode picks a visual state. A quick second left click moves a pan-tilt
 * marker to the clicked data point and asks Remoter.Instance to rotate there. Boundary changes
 * wait for the _templated flag, and AnglesPerData, SecondsPerData, StartPoint and EndPoint are
 * only stored for bindings.
 */
namespace PMTracerRemoter
{
    using DaldaRen.Tools;
    using Microsoft.Research.DynamicDataDisplay;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    public class ViewRangeSelector : Control
    {
        private Plotter2D _plotter;
        private PanTiltByCam _repositionPanTilt;
        /// <summary>
        /// Set once the parts exist; OnDataBoundaryChanged checks it before touching _plotter.
        /// </summary>
        private bool _templated=false;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first click never counts as a double click.
        /// </summary>
        private DateTime _lastTimeClicked;
        public static readonly DependencyProperty AnglesPerDataProperty;
        public static readonly DependencyProperty SecondsPerDataProperty;
        public static readonly DependencyProperty DataBoundaryProperty;
        public static readonly DependencyProperty StartPointProperty;
        public static readonly DependencyProperty EndPointProperty;
        public static readonly DependencyProperty DetectModeProperty;

        static ViewRangeSelector()
        {
            // Only DataBoundary and DetectMode get change callbacks. The other properties just
            // hold defaults: 1 and 60, points (0.3,0.5) and (0.7,0.5), and a unit rectangle at the
            // origin.
            AnglesPerDataProperty = DependencyProperty.Register("AnglesPerData", typeof(float), typeof(ViewRangeSelector), new FrameworkPropertyMetadata((float)1));
            SecondsPerDataProperty = DependencyProperty.Register("SecondsPerData", typeof(float), typeof(ViewRangeSelector), new FrameworkPropertyMetadata((float)60));
            DataBoundaryProperty = DependencyProperty.Register("DataBoundary", typeof(DataRect), typeof(ViewRangeSelector), new FrameworkPropertyMetadata(new DataRect(0.0, 0.0, 1.0, 1.0), OnDataBoundaryPropertyChanged));
            StartPointProperty = DependencyProperty.Register("StartPoint", typeof(Point), typeof(ViewRangeSelector), new FrameworkPropertyMetadata(new Point(0.3, 0.5)));
            EndPointProperty = DependencyProperty.Register("EndPoint", typeof(Point), typeof(ViewRangeSelector), new FrameworkPropertyMetadata(new Point(0.7, 0.5)));
            DetectModeProperty = DependencyProperty.Register("DetectMode", typeof(DetectMode), typeof(ViewRangeSelector), new UIPropertyMetadata(DetectMode.FixedMode, OnDetectModePropertyChanged));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ViewRangeSelector), new FrameworkPropertyMetadata(typeof(ViewRangeSelector)));
        }

        public override void OnApplyTemplate()
        {
            // The template must supply Plotter and repositionPanTilt with these types.
            _plotter = Template.FindName("Plotter", this) as Plotter2D;
            _repositionPanTilt=Template.FindName("repositionPanTilt", this) as PanTiltByCam;
            _templated = true;
            // Applies a boundary set before templating, and then syncs DetectMode's visual state
            // for the same reason.
            _plotter.Visible = DataBoundary;
            _plotter.MouseLeftButtonDown += _plotter_MouseLeftButtonDown;
            OnDetectModeChanged(DetectMode);
        }
        void _plotter_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Example: clicks at 10.00 s and 10.15 s trigger a move, while 10.00 s and 10.30 s do
            // not. The timestamp updates on every click, so three quick clicks trigger twice.
            if ((DateTime.Now - _lastTimeClicked).TotalSeconds <=0.2) //双击
            {
                var p = e.GetPosition(_plotter);
                // Maps plotter pixels to data coordinates through the plotter's current transform,
                // in the same units as DataBoundary.
                p = p.ScreenToData(_plotter.Transform);
                _repositionPanTilt.Position = p;
                Remoter.Instance.RotateTo(p.X, p.Y);
            }
           
            _lastTimeClicked = DateTime.Now;
        }
        public float AnglesPerData
        {
            get { return (float)GetValue(AnglesPerDataProperty); }
            set { SetValue(AnglesPerDataProperty, value); }
        }
        public float SecondsPerData
        {
            get { return (float)GetValue(SecondsPerDataProperty); }
            set { SetValue(SecondsPerDataProperty, value); }
        }
        public DataRect DataBoundary
        {
            get { return (DataRect)GetValue(DataBoundaryProperty); }
            set { SetValue(DataBoundaryProperty, value); }
        }
        static void OnDataBoundaryPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((ViewRangeSelector)sender).OnDataBoundaryChanged((DataRect)args.NewValue);
        }
        void OnDataBoundaryChanged(DataRect dataBoundary)
        {
            if (_templated)
            {
                _plotter.Visible = dataBoundary;
            }
        }
        public Point StartPoint
        {
            get { return (Point)GetValue(StartPointProperty); }
            set { SetValue(StartPointProperty, value); }
        }
        public Point EndPoint
        {
            get { return (Point)GetValue(EndPointProperty); }
            set { SetValue(EndPointProperty, value); }
        }
        public DetectMode DetectMode
        {
            get { return (DetectMode)GetValue(DetectModeProperty); }
            set { SetValue(DetectModeProperty, value); }
        }
        static void OnDetectModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((ViewRangeSelector)sender).OnDetectModeChanged((DetectMode)args.NewValue);
        }
        /// <summary>
        /// LidarScanMode and PMTScanMode share ScanState, and any other mode leaves the visual
        /// state unchanged.
        /// </summary>
        void OnDetectModeChanged(DetectMode mode)
        {
            switch (mode)
            {
                case DetectMode.FixedMode:
                    VisualStateManager.GoToState(this, "FixedMode", true);
                    break;
                case DetectMode.LidarScanMode:
                case DetectMode.PMTScanMode:
                    VisualStateManager.GoToState(this, "ScanState", true);
                    break;
                case DetectMode.SailingMode:
                    VisualStateManager.GoToState(this, "SailingState", true);
                    break;
            }
           
        }
    }
}
