/*
 * Displays the coaxial camera's video in a WPF window and works out the angular field of view that
 * a range selector overlays in heading/pitch coordinates. Frames, connection changes and
 * acquisition status come in as events from Remoter.Instance, and each handler passes its UI work
 * to the dispatcher. A one-shot System.Threading.Timer polls the camera's zoom rate. Any change to
 * ZoomRate, Heading or Pitch recomputes ViewBoundary and re-creates the selector's point bindings,
 * whose converter shifts longitudes by 360 so they fit that boundary.
 */
using DaldaRen.Tools;
using Microsoft.Research.DynamicDataDisplay;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Point = System.Windows.Point;
using System.Threading;
using DaldaRen;



namespace PMTracerRemoter
{
	public partial class CoaxialCamWindow : Window
	{
		#region private fields

		/// <summary>
		/// Reused for every frame and replaced only when the incoming frame size differs.
		/// </summary>
		private WriteableBitmap _bmp = null;
		/// <summary>
		/// Built without a due time, so it does nothing until EnableCamStateCheck arms it. The same
		/// object also serves as the lock guarding _isCamStateChecking.
		/// </summary>
		private System.Threading.Timer _tmCamState;

		PointViewBoundaryConverter _ptvbConverter = new PointViewBoundaryConverter();
		/// <summary>
		/// Delay in milliseconds between the end of one zoom read and the next, not a fixed period.
		/// </summary>
		private int _camStateCheckInterval = 1000;
		private bool _isCamStateChecking;

		#endregion

		public CoaxialCamWindow()
		{
			InitializeComponent();

			_tmCamState = new System.Threading.Timer(OnCamStateTimer);

			UpdateView();

			this.Loaded += CoaxialCamWindow_Loaded;
			this.Closed += CoaxialCamWindow_Closed;
		}

		private void BindPTByVB()
		{
			// The selector itself is the converter parameter, so Convert can read its DataBoundary
			// at the moment the binding updates.
			viewRangeSelector.SetBinding(ViewRangeSelector.StartPointProperty, new Binding("FirstPoint") { Source = this, Converter = _ptvbConverter, ConverterParameter = viewRangeSelector, Mode = BindingMode.TwoWay });
			viewRangeSelector.SetBinding(ViewRangeSelector.EndPointProperty, new Binding("LastPoint") { Source = this, Converter = _ptvbConverter, ConverterParameter = viewRangeSelector, Mode = BindingMode.TwoWay });
		}

		private void ClearBindPTByVB()
		{
			BindingOperations.ClearBinding(viewRangeSelector, ViewRangeSelector.StartPointProperty);
			BindingOperations.ClearBinding(viewRangeSelector, ViewRangeSelector.EndPointProperty);
		}

		public DetectMode DetectMode { get { return (DetectMode)GetValue(DetectModeProperty); } set { SetValue(DetectModeProperty, value); } }
		public static readonly DependencyProperty DetectModeProperty = DependencyProperty.Register("DetectMode", typeof(DetectMode), typeof(CoaxialCamWindow), new UIPropertyMetadata(DetectMode.Fix));

		public Point FirstPoint { get { return (Point)GetValue(FirstPointProperty); } set { SetValue(FirstPointProperty, value); } }
		/// <summary>
		/// The defaults of 330 and 30 sit on either side of 0/360, so the pair only lines up once
		/// the converter shifts one of them.
		/// </summary>
		public static readonly DependencyProperty FirstPointProperty = DependencyProperty.Register("FirstPoint", typeof(Point), typeof(CoaxialCamWindow), new UIPropertyMetadata(new Point(330, 0)));

		public Point LastPoint { get { return (Point)GetValue(LastPointProperty); } set { SetValue(LastPointProperty, value); } }
		public static readonly DependencyProperty LastPointProperty = DependencyProperty.Register("LastPoint", typeof(Point), typeof(CoaxialCamWindow), new UIPropertyMetadata(new Point(30, 0)));

		public float ZoomRate { get { return (float)GetValue(ZoomRateProperty); } set { SetValue(ZoomRateProperty, value); } }
		public static readonly DependencyProperty ZoomRateProperty = DependencyProperty.Register("ZoomRate", typeof(float), typeof(CoaxialCamWindow), new FrameworkPropertyMetadata(1.0f, OnZoomRatePropertyChanged));

		static void OnZoomRatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			CoaxialCamWindow me = (CoaxialCamWindow)sender;
			me.OnZoomRateChanged((float)args.NewValue);
		}

		void OnZoomRateChanged(float zoomRate)
		{
			UpdateView();
		}

		public float Pitch { get { return (float)GetValue(PitchProperty); } set { SetValue(PitchProperty, value); } }
		public static readonly DependencyProperty PitchProperty = DependencyProperty.Register("Pitch", typeof(float), typeof(CoaxialCamWindow), new FrameworkPropertyMetadata(0.0f, OnPitchPropertyChanged));

		static void OnPitchPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			CoaxialCamWindow me = (CoaxialCamWindow)sender;
			me.OnPitchChanged((float)args.NewValue);
		}

		void OnPitchChanged(float pitch)
		{
			UpdateView();
		}

		public float Heading { get { return (float)GetValue(HeadingProperty); } set { SetValue(HeadingProperty, value); } }
		public static readonly DependencyProperty HeadingProperty = DependencyProperty.Register("Heading", typeof(float), typeof(CoaxialCamWindow), new UIPropertyMetadata(0.0f, OnHeadingPropertyChanged));

		static void OnHeadingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			CoaxialCamWindow me = (CoaxialCamWindow)sender;
			me.OnHeadingChanged((float)args.NewValue);
		}

		void OnHeadingChanged(float heading)
		{
			UpdateView();
		}

		public DataRect ViewBoundary { get { return (DataRect)GetValue(ViewBoundaryProperty); } set { SetValue(ViewBoundaryProperty, value); } }

		public static readonly DependencyProperty ViewBoundaryProperty = DependencyProperty.Register(nameof(ViewBoundary), typeof(DataRect), typeof(CoaxialCamWindow),
			new UIPropertyMetadata(new DataRect(0, 0, 1, 1)));

		private void UpdateView()
		{
			double zoomRate = this.ZoomRate;
			// Disconnect sets ZoomRate to 0, and 0 is treated here as x1 rather than being used as
			// a divisor.
			if(zoomRate == 0)
				zoomRate = 1;

			//获取最大视野范围
			double xWidth = Math.Abs(Math.Atan(5.08 / (3.2 * zoomRate))) * 180 / Math.PI;
			// Worked numbers: at zoom 1 the width is atan(1.5875), about 57.8°, and the height is
			// atan(1.19), about 50.0°. At zoom 2 the width drops to about 38.4°. Abs only matters
			// for a negative zoom.
			double yHeight = Math.Abs(Math.Atan(3.81 / (3.2 * zoomRate))) * 180 / Math.PI;

			// Centres the rectangle on the current heading and pitch, so xMin can go below 0 or
			// xMin plus the width can go above 360.
			double xMin = this.Heading - xWidth / 2;
			double yMin = this.Pitch - yHeight / 2;
			
			this.ViewBoundary = new DataRect(xMin, yMin, xWidth, yHeight);

			//绑定
			ClearBindPTByVB();
			// Re-creating the bindings makes the converter run again against the selector's
			// current DataBoundary, so points are re-wrapped after the boundary moves.
			BindPTByVB();
		}

		private void CoaxialCamWindow_Closed(object sender, EventArgs e)
		{
			Remoter.Instance.CoaxialCamFrameReceived -= _proxy_CoaxialCamFrameReceived;
			Remoter.Instance.ConnectingStateChanged -= Instance_ConnectingStateChanged;
			Remoter.Instance.AcquisitonStatuChanged -= Instance_AcquisitonStatuChanged;

			// The camera is released, and polling stopped, only while connected. Otherwise the
			// disconnect handler has already disabled polling.
			if(Remoter.Instance.ConnectingState == RemoterState.Connected)
			{
				DisableCamStateCheck();
				Remoter.Instance.ReleaseCoaxialCam();
			}

			// Removes the Heading and Pitch bindings to Remoter.Instance along with the rest.
			BindingOperations.ClearAllBindings(this);
		}

		private void CoaxialCamWindow_Loaded(object sender, RoutedEventArgs e)
		{
			for(int i = 1; i <= 43; i++)
				cbxZoomrate.Items.Add("x" + i);

			// Set before the handler is attached, so the initial selection sends no zoom command.
			cbxZoomrate.SelectedIndex = 0;
			cbxZoomrate.SelectionChanged += cbxZoomrate_SelectionChanged;

			SetBinding(HeadingProperty, new Binding("Heading") { Source = Remoter.Instance });
			SetBinding(PitchProperty, new Binding("Elevation") { Source = Remoter.Instance });

			if(Remoter.Instance.ConnectingState == RemoterState.Connected)
			{
				Remoter.Instance.GetCoaxialCam();
				EnableCamStateCheck();
			}

			Remoter.Instance.CoaxialCamFrameReceived += _proxy_CoaxialCamFrameReceived;
			Remoter.Instance.ConnectingStateChanged += Instance_ConnectingStateChanged;
			Remoter.Instance.AcquisitonStatuChanged += Instance_AcquisitonStatuChanged;
		}
		
		private void Instance_AcquisitonStatuChanged(object sender, EventArgs e)
		{
			Dispatcher.BeginInvoke(new Action(() =>
			{
				// Range selection is allowed only when there is no acquisition status or the
				// acquisition is idle.
				viewRangeSelector.IsEnabled = Remoter.Instance.AcquisitionStatu == null 
				|| Remoter.Instance.AcquisitionStatu.Statu == ItemStatu.Idle;
			}));
		}
	   
		private void cbxZoomrate_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if(Remoter.Instance.ConnectingState == RemoterState.Connected)
			{
				// List index 0 holds "x1", so the requested zoom level is index + 1.
				Remoter.Instance.CoaxialCamZoomTo(cbxZoomrate.SelectedIndex + 1);
			}
		}

		private void EnableCamStateCheck()
		{
			lock (_tmCamState)
			{
				_isCamStateChecking = true;
				// Fires one poll immediately. OnCamStateTimer re-arms itself afterwards.
				_tmCamState.Change(0, Timeout.Infinite);
			}
		}

		private void DisableCamStateCheck()
		{
			lock (_tmCamState)
			{
				// Clearing the flag under the lock stops a callback already in progress from
				// re-arming the timer after this call.
				_isCamStateChecking = false;
				_tmCamState.Change(Timeout.Infinite, Timeout.Infinite);
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread, so the callback first disarms the timer to stop
		/// overlapping polls while the camera call blocks, then re-arms it one-shot after the read
		/// unless the check was disabled meanwhile; a slow camera stretches the period rather than
		/// stacking calls.
		/// </summary>
		private void OnCamStateTimer(object state)
		{
			//OCS调用，禁止再次进入
			_tmCamState.Change(Timeout.Infinite, Timeout.Infinite);

			// Blocking call made off the UI thread. The value is handed to the dispatcher because
			// ZoomRate is a dependency property.
			float zoomRate = Remoter.Instance.GetCoaxialCamZoomRate();
			this.Dispatcher.BeginInvoke(new Action(() =>
			{
				ZoomRate = zoomRate;
			}));

			lock (_tmCamState)
				if (_isCamStateChecking)
					_tmCamState.Change(_camStateCheckInterval, Timeout.Infinite);
		}

		private void Instance_ConnectingStateChanged(object sender, ConnectingStateChangedEventArgs e)
		{
			// May be raised off the UI thread. The timer calls need no dispatcher, but the
			// ZoomRate assignment is marshalled.
			switch (e.NewState)
			{
				case RemoterState.Connected:
					Remoter.Instance.GetCoaxialCam();
					EnableCamStateCheck();
					break;
				case RemoterState.Disconnected:
					DisableCamStateCheck();
					this.Dispatcher.BeginInvoke(new Action(() =>
					{
						ZoomRate = 0;
					}));
					break;
				default:
					break;
			}
		}

		private void _proxy_CoaxialCamFrameReceived(object sender, DaldaRen.CoaxialCamFrameReceivedEventArgs e)
		{
			this.Dispatcher.BeginInvoke(new Action(() =>
			{
				try
				{
					// The closure reads e.Frame when the dispatcher runs it, not when the event
					// fires.
					if (e.Frame == null) return;
					if (_bmp == null || _bmp.PixelWidth != e.Frame.VideoSize.Width || _bmp.PixelHeight != e.Frame.VideoSize.Height)
					{
						videoSurface.Height = e.Frame.VideoSize.Height;
						videoSurface.Width = e.Frame.VideoSize.Width;
						Trace.WriteLine( " Writeable bitmap created ");
						// Bgr24 means the buffer must hold 3 bytes per pixel, laid out with the
						// frame's VideoStride per row.
						_bmp = new WriteableBitmap(e.Frame.VideoSize.Width, e.Frame.VideoSize.Height, 96, 96, PixelFormats.Bgr24, null);
						videoSurface.Source = _bmp;
					}

					_bmp.WritePixels(e.Frame.VideoSize, e.Frame.Buffer, e.Frame.VideoStride, 0);
				}
				catch (Exception exp)
				{
					// Frame errors are traced and swallowed, so a bad frame is dropped without
					// affecting later ones.
					Trace.WriteLine( exp.Message);
				}
			}));
		}

		private void btnZoomIn_Click(object sender, RoutedEventArgs e)
		{
			int index = cbxZoomrate.SelectedIndex;
			index--;
			// Moves to a lower multiplier and stops at "x1".
			if (index < 0) index = 0;
			cbxZoomrate.SelectedIndex = index;
		}

		private void btnZoomOut_Click(object sender, RoutedEventArgs e)
		{
			int index = cbxZoomrate.SelectedIndex;
			index++;
			// Moves to a higher multiplier and stops at the last entry, "x43".
			if (index >= cbxZoomrate.Items.Count) index = cbxZoomrate.Items.Count - 1;
			cbxZoomrate.SelectedIndex = index;
		}
	}

	/// <summary>
	/// Maps points stored in [0, 360) into the selector's coordinate range and back.
	/// </summary>
	public class PointViewBoundaryConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Point pt = (Point)value;
			// A boundary reaching below 0 straddles north, so points above 180 are moved negative.
			// For example, 330 becomes -30.
			if (((ViewRangeSelector)parameter).DataBoundary.XMin < 0)
			{
				if (pt.X > 180)
					pt.X -= 360;
			}
			else if (((ViewRangeSelector)parameter).DataBoundary.XMax > 360)
			{
				// A boundary reaching past 360 moves points below 180 up. For example, 30 becomes
				// 390.
				if (pt.X < 180)
					pt.X += 360;
			}
			
			return pt;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Point pt = (Point)value;

			// Wraps back into [0, 360) by at most one turn. For example, -30 becomes 330 and 390
			// becomes 30. Values beyond one extra turn stay out of range.
			if (pt.X < 0)
				pt.X += 360;
			else if (pt.X >= 360)
				pt.X -= 360;

			return pt;
		}
	}

	/// <summary>
	/// Same wrapping as PointViewBoundaryConverter, but the boundary comes in as the second bound
	/// value rather than as the parameter.
	/// </summary>
	public class PointViewBoundaryMultiConverter : IMultiValueConverter
	{
		public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Point pt = (Point)values[0];
			// values[0] must be a Point and values[1] a DataRect, or the casts throw.
			if (((DataRect)values[1]).XMin < 0)
			{
				if (pt.X > 180)
					pt.X -= 360;
			}
			else if (((DataRect)values[1]).XMax > 360)
			{
				if (pt.X < 180)
					pt.X += 360;
			}

			return pt;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			Point pt = (Point)value;

			if (pt.X < 0)
				pt.X += 360;
			else if (pt.X >= 360)
				pt.X -= 360;

			// The second entry is returned as null.
			return new object[] { pt, null };
		}
	}
}
