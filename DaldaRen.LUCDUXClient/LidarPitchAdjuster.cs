/*
 * Provides a dial for choosing a lidar pitch. Pressing on the template's adjuster element starts a
 * drag, and each pointer move turns the bearing around the control's centre into NewPitch.
 * Releasing the button raises NewPitchRequested with that value, while Escape ends the drag with
 * no request. The go button requests whatever NewPitch holds. Changes to RemoterState or
 * RunningState, and applying the template, all go through OnStateChanged, which picks the visual
 * states.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using ESRI.ArcGIS.Client.Geometry;
using DaldaRen.Tools;

namespace DaldaRen.LUCDUXClient
{
    [TemplateVisualState(GroupName = "ActiveStates", Name = "NotActive")]
    [TemplateVisualState(GroupName = "ActiveStates", Name = "Active")]
    [TemplateVisualState(GroupName = "RunningStates", Name = "Idle")]
    [TemplateVisualState(GroupName = "RunningStates", Name = "Working")]
    public class LidarPitchAdjuster : Control
    {
        public static readonly DependencyProperty PitchProperty =
            DependencyProperty.Register(
                "Pitch",
                typeof(double),
                typeof(LidarPitchAdjuster),
                new UIPropertyMetadata(0.0)
            );

        public static readonly DependencyProperty NewPitchProperty =
            DependencyProperty.Register(
                "NewPitch",
                typeof(double),
                typeof(LidarPitchAdjuster),
                new UIPropertyMetadata(0.0)
            );

        /// <summary>
        /// A change to either RemoterState or RunningState re-evaluates the visual states through
        /// OnStateChanged.
        /// </summary>
        public static readonly DependencyProperty RemoterStateProperty =
            DependencyProperty.Register(
                "RemoterState",
                typeof (RemoterState),
                typeof (LidarPitchAdjuster),
                new FrameworkPropertyMetadata(RemoterState.None, OnRemoterStatePropertyChanged));

        public static readonly DependencyProperty RunningStateProperty =
            DependencyProperty.Register(
                "RunningState",
                typeof (LUCItemStatu),
                typeof (LidarPitchAdjuster),
                new FrameworkPropertyMetadata(null, OnRunningStatePropertyChanged));
        
        private UIElement _adjuster;
        private Button _btnGoNewPitch;

        static LidarPitchAdjuster()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof (LidarPitchAdjuster), new FrameworkPropertyMetadata(typeof (LidarPitchAdjuster)));
        }

        public event EventHandler<NewPitchRequestedEventArgs> NewPitchRequested;

        public double Pitch
        {
            get { return (double) GetValue(PitchProperty); }
            set { SetValue(PitchProperty, value); }
        }

        public double NewPitch
        {
            get { return (double) GetValue(NewPitchProperty); }
            set { SetValue(NewPitchProperty, value); }
        }
        
        public RemoterState RemoterState
        {
            get { return (RemoterState) GetValue(RemoterStateProperty); }
            set { SetValue(RemoterStateProperty, value); }
        }

        private static void OnRemoterStatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((LidarPitchAdjuster) sender).OnStateChanged();
        }

        public LUCItemStatu RunningState
        {
            get { return (LUCItemStatu)GetValue(RunningStateProperty); }
            set { SetValue(RunningStateProperty, value); }
        }

        private static void OnRunningStatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((LidarPitchAdjuster)sender).OnStateChanged();
        }
        
        /// <summary>
        /// Only an Online remoter gives Active plus a running state, which is Working when
        /// RunningState is non-null with Statu Working and Idle otherwise. When not Online, only
        /// NotActive is set, and the RunningStates group keeps its last state.
        /// </summary>
        private void OnStateChanged()
        {
            if(RemoterState == RemoterState.Online)
            {
                VisualStateManager.GoToState(this, "Active", true);
                if (RunningState != null && RunningState.Statu == ItemStatu.Working)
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
        /// The template must contain an element named adjuster and a Button named btnGoNewPitch,
        /// because the lines after each lookup use the result directly. OnStateChanged runs last so
        /// that property values set before the template existed show in the visual states.
        /// </summary>
        public override void OnApplyTemplate()
        {
            _adjuster = Template.FindName("adjuster", this) as UIElement;
            _adjuster.MouseLeftButtonDown += Adjuster_MouseLeftButtonDown;
            _adjuster.MouseMove += Adjuster_MouseMove;
            _adjuster.MouseLeftButtonUp += Adjuster_MouseLeftButtonUp;
            _adjuster.KeyDown += Adjuster_KeyDown;

            _btnGoNewPitch = Template.FindName("btnGoNewPitch", this) as Button;
            _btnGoNewPitch.Click += BtnGoNewPitch_Click;
            OnStateChanged();
        }

        private void BtnGoNewPitch_Click(object sender, RoutedEventArgs e)
        {
            if (NewPitchRequested != null)
            {
                NewPitchRequested(this, new NewPitchRequestedEventArgs { NewPitch = NewPitch });
            }
        }

        /// <summary>
        /// This flag is set from a left press on the adjuster until release or Escape, and mouse
        /// moves change NewPitch only while it is set.
        /// </summary>
        private bool _isAdjusterDragging = false;

        /// <summary>
        /// Escape leaves NewPitch at its last dragged value.
        /// </summary>
        private void Adjuster_KeyDown(object sender, KeyEventArgs e)
        {
            if (_isAdjusterDragging && e.Key == Key.Escape)
            {
                CancelAdusting();
            }
        }

        private void Adjuster_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isAdjusterDragging)
            {
                e.Handled = true;
                // The drag ends and capture is released before the request is raised.
                CancelAdusting();
                if (NewPitchRequested != null)
                {
                    NewPitchRequested(this, new NewPitchRequestedEventArgs { NewPitch = NewPitch });
                }
            }
        }

        private void Adjuster_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isAdjusterDragging)
            {
                var currentLocation = e.GetPosition(this);
                // 雷达中心
                var centerLocation = new Point(ActualWidth / 2, ActualHeight / 2);
                // Atan2(dx, -dy) gives the bearing in degrees clockwise from straight up in screen
                // coordinates, from -180 to 180. Negative values are shifted into 0 to 360, so a
                // point right of centre gives 90, below gives 180 and left gives 270.
                double bearing = Math.Atan2(currentLocation.X - centerLocation.X, centerLocation.Y - currentLocation.Y)*180/Math.PI;
                if (bearing < 0)
                {
                    bearing += 360;
                }
                // On the right half the result is 90 minus the bearing, so 0 gives pitch 90, 90
                // gives 0 and 180 gives -90. The left half clamps, to -90 up to 270 and to 90
                // above it.
                NewPitch = GeoToMathPitchAngleConverter.ToGeoAngle(bearing);
            }
        }

        private void Adjuster_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A disabled control starts no drag, so the dial cannot raise a request.
            if (IsEnabled)
            {
                e.Handled = true;
                _isAdjusterDragging = true;
                // Capture keeps move and release events coming to the adjuster even when the
                // pointer leaves it mid-drag.
                _adjuster.CaptureMouse();
            }
        }

        private void CancelAdusting()
        {
            _isAdjusterDragging = false;
            _adjuster.ReleaseMouseCapture();
        }
    }

    /// <summary>
    /// This carries the requested pitch, filled from NewPitch both on drag release and on the go
    /// button.
    /// </summary>
    public class NewPitchRequestedEventArgs : EventArgs
    {
        public double NewPitch { get; set; }
    }

    /// <summary>
    /// Convert turns a pitch into a dial bearing and ConvertBack reverses it. For pitches from -90
    /// to 90 they are exact inverses: pitch 30 gives bearing 60, and 60 gives back 30.
    /// </summary>
    public class GeoToMathPitchAngleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ToMathAngle((double)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ToGeoAngle((double)value);
        }

        public static double ToMathAngle(double geoAngle)
        {
            return 90 - geoAngle;
        }

        public static double ToGeoAngle(double mathAngle)
        {
            double geoAngle = 0;
            if (mathAngle > 270)
                geoAngle = 90;
            else if (mathAngle > 180)
                geoAngle = -90;
            else
                geoAngle = 90 - mathAngle;
            return geoAngle;
        } 
    }
}
