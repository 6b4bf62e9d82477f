/*
 * Hosts a WPF control that runs a remote PMT acquisition through a Remoter object, over either a
 * LAN endpoint or a WAN endpoint chosen by which terminal panel asks to connect. Acquisition
 * settings live in dependency properties. The Start command copies them into
 * Remoter.DetectParameters, and DetectParametersChanged events copy the remote values back. Every
 * Remoter event is queued onto the dispatcher before it touches properties or tabs. Connecting
 * through one panel disables the other endpoint's tab until the matching connection state returns
 * to Idle, and the terminal address and PMT name are restored from and saved to application
 * settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DaldaRen.Tools;

namespace PMTracerRemoter
{
	/// <summary>
    /// Interaction logic for RemoterControl.xaml
	/// </summary>
    public partial class RemoterControl : UserControl
	{
		/// <summary>
		/// The constructor attaches its handlers to the instance this property holds at that
		/// moment, the metadata default, so later events come from that object.
		/// </summary>
		public Remoter Remoter
		{
			get { return (Remoter)GetValue(RemoterProperty); }
			set { SetValue(RemoterProperty, value); }
		}

		public static readonly DependencyProperty RemoterProperty =
			DependencyProperty.Register("Remoter", typeof(Remoter), typeof(RemoterControl), new PropertyMetadata(new Remoter()));

		[System.ComponentModel.Category("Operation")]
		public DetectMode DetectMode
		{
			get { return (DetectMode)GetValue(DetectModeProperty); }
			set { SetValue(DetectModeProperty, value); }
		}

		/// <summary>
		/// Defaults to DetectMode.Fix, which StartAcquisitionExcuted handles in its final else
		/// branch: Duration and cleared Points only.
		/// </summary>
		public static readonly DependencyProperty DetectModeProperty =
			DependencyProperty.Register("DetectMode", typeof(DetectMode), typeof(RemoterControl), new FrameworkPropertyMetadata(DetectMode.Fix, new PropertyChangedCallback(OnDetectModePropertyChanged)));

		static void OnDetectModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			((RemoterControl)sender).OnDetectModeChanged();
		}

		private void OnDetectModeChanged()
		{
		}

		[System.ComponentModel.Category("Operation")]
		public double AcquisitionTime
		{
			get { return (double)GetValue(AcquisitionTimeProperty); }
			set { SetValue(AcquisitionTimeProperty, value); }
		}

		/// <summary>
		/// The default 0 is replaced in the constructor by the saved Duration setting.
		/// StartAcquisitionExcuted casts it to int, so 12.9 is sent as 12.
		/// </summary>
		public static readonly DependencyProperty AcquisitionTimeProperty =
			DependencyProperty.Register("AcquisitionTime", typeof(double), typeof(RemoterControl), new FrameworkPropertyMetadata(0d));

		public double TotalDuration
		{
			get { return (double)GetValue(TotalDurationProperty); }
			set { SetValue(TotalDurationProperty, value); }
		}

		/// <summary>
		/// The default 60 is replaced in the constructor by the saved TotalDuration setting, and it
		/// is only sent in PointMode and RobinMode.
		/// </summary>
		public static readonly DependencyProperty TotalDurationProperty =
			DependencyProperty.Register("TotalDuration", typeof(double), typeof(RemoterControl), new PropertyMetadata(60d));

		[System.ComponentModel.Category("Operation")]
		public float Resolution
		{
			get { return (float)GetValue(ResolutionProperty); }
			set { SetValue(ResolutionProperty, value); }
		}

		/// <summary>
		/// Defaults to 15; at start any value below 7.5 is raised to 7.5.
		/// </summary>
		public static readonly DependencyProperty ResolutionProperty =
			DependencyProperty.Register("Resolution", typeof(float), typeof(RemoterControl), new FrameworkPropertyMetadata(15f));

		public int SelectedFrequency
		{
			get { return (int)GetValue(SelectedFrequencyProperty); }
			set { SetValue(SelectedFrequencyProperty, value); }
		}

		/// <summary>
		/// Copied unchanged into DetectParameters.Frequency on start and overwritten when the
		/// remote side reports new parameters.
		/// </summary>
		public static readonly DependencyProperty SelectedFrequencyProperty =
			DependencyProperty.Register("SelectedFrequency", typeof(int), typeof(RemoterControl), new FrameworkPropertyMetadata(2500));

		public int SelectedEnergy
		{
			get { return (int)GetValue(SelectedEnergyProperty); }
			set { SetValue(SelectedEnergyProperty, value); }
		}

		public static readonly DependencyProperty SelectedEnergyProperty =
			DependencyProperty.Register("SelectedEnergy", typeof(int), typeof(RemoterControl), new FrameworkPropertyMetadata(20, new PropertyChangedCallback(OnSelectedEnergyPropertyChanged)));

		static void OnSelectedEnergyPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			((RemoterControl)sender).OnSelectedEnergyChanged();
		}

		private void OnSelectedEnergyChanged()
		{
		}

		public bool UseFactorForEnergy
		{
			get { return (bool)GetValue(UseFactorForEnergyProperty); }
			set { SetValue(UseFactorForEnergyProperty, value); }
		}

		public static readonly DependencyProperty UseFactorForEnergyProperty =
			DependencyProperty.Register("UseFactorForEnergy", typeof(bool), typeof(RemoterControl), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Per-instance commands, bound to their handlers in the constructor so they work when
        /// invoked from inside this control.
        /// </summary>
        private RoutedUICommand _startAcquisition = new RoutedUICommand();
        private RoutedUICommand _stopAcquisition = new RoutedUICommand();
        /// <summary>
        /// Both endpoints are created up front; each connect request assigns one of them to
        /// Remoter.EndPoint, so switching between LAN and WAN reuses the same objects.
        /// </summary>
        private LANRemoter _lanRemoter = new LANRemoter();
        private WANRemoter _wanRemoter = new WANRemoter();
        public RemoterControl()
        {
            // Must run first: the terminal panels and tab items used below are created by it.
            InitializeComponent();
            this.Remoter.DetectParametersChanged += new EventHandler<DetectParametersChangedEventArgs>(Instance_DetectParametersChanged);
            this.Remoter.PMTCloudConnectingStateChanged += new EventHandler<PMTCloudConnectingStateChangedEventArgs>(Instance_PMTCloudConnectingStateChanged);
            this.Remoter.ConnectingStateChanged += new EventHandler<ConnectingStateChangedEventArgs>(Instance_ConnectingStateChanged);
            // Restores the last address and PMT name, which the connect handlers save again on
            // each successful request.
            this.Remoter.Address = Properties.Settings.Default.TerminalAddress;
            this.Remoter.PMTName = Properties.Settings.Default.PMTName;
            AcquisitionTime = Properties.Settings.Default.Duration;
            TotalDuration = Properties.Settings.Default.TotalDuration;
            // Without these bindings, invoking StartAcquisition or StopAcquisition would reach no
            // handler.
            this.CommandBindings.Add(new CommandBinding(StartAcquisition, StartAcquisitionExcuted));
            this.CommandBindings.Add(new CommandBinding(StopAcquisition, StopAcquisitionExcuted));
            _terminalPanelLAN.DoConnectPMT += TerminalPanelLAN_DoConnectPMT;
            _terminalPanelLAN.DisconnectPMT += TerminalPanelLAN_DoDisconnectPMT;
            _terminalPanelCloud.DoConnectPMT += TerminalPanelCloud_DoConnectPMT;
            _terminalPanelCloud.DisconnectPMT += TerminalPanelCloud_DisconnectPMT;
        }

        void Instance_DetectParametersChanged(object sender, DetectParametersChangedEventArgs e)
        {
            // BeginInvoke queues the update on the control's dispatcher without blocking the
            // raiser. Points and energy are not copied back, only mode, durations, resolution and
            // frequency.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.DetectMode = e.DetectParameters.DetectMode;
                this.AcquisitionTime = e.DetectParameters.Duration;
                this.TotalDuration = e.DetectParameters.TotalDuration;
                this.Resolution = e.DetectParameters.Resolution;
                this.SelectedFrequency = e.DetectParameters.Frequency;
            }));
        }

        void Instance_ConnectingStateChanged(object sender, ConnectingStateChangedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The WAN tab comes back only when the LAN connection is Idle and EnableActive has
                // been cleared by a disconnect.
                if (e.NewState == RemoterState.Idle && !this.Remoter.EnableActive)
                    tabItemWANEndpoint.IsEnabled = true;
            }));
        }

        void Instance_PMTCloudConnectingStateChanged(object sender, PMTCloudConnectingStateChangedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The LAN tab comes back when the cloud connection returns to Idle.
                if (e.NewState == PMTCloudConnectingStates.Idle)
                    tabItemLANEndpoint.IsEnabled = true;
            }));
        }

        void TerminalPanelCloud_DoConnectPMT(object sender, RequestAccessPMTEventArgs e)
        {
            // If the login dialog is cancelled below, the method returns with EndPoint already set
            // to the WAN endpoint but without Init or EnableActive.
            this.Remoter.EndPoint = _wanRemoter;
            // Any result other than ERR_NONE opens a login dialog on the WAN proxy. Only a dialog
            // result of true continues; false or null abandon the connect.
            if (_wanRemoter.Login() != PMTMX.ListenErrors.ERR_NONE)
            {
                var dialog = new PMTMX.LoginSetupDlg();
                dialog.MXClient = _wanRemoter.Proxy;
                if (dialog.ShowDialog() != true)
                    return;
            }
            // The name is saved before Init, so it is kept even if the connection later fails.
            Properties.Settings.Default.PMTName = this.Remoter.PMTName;
            Properties.Settings.Default.Save();
            this.Remoter.Init();
            this.Remoter.EnableActive = true;
            // Disabling the LAN tab keeps both endpoints from being active at once;
            // Instance_PMTCloudConnectingStateChanged re-enables it.
            tabItemLANEndpoint.IsEnabled = false;
        }

        void TerminalPanelLAN_DoConnectPMT(object sender, DoConnectPMTEventArgs e)
        {
            this.Remoter.EndPoint = _lanRemoter;
            // Persists the address used for this connect so the constructor can restore it next
            // time.
            Properties.Settings.Default.TerminalAddress = this.Remoter.Address;
            Properties.Settings.Default.Save();
            this.Remoter.Init();
            this.Remoter.EnableActive = true;
            tabItemWANEndpoint.IsEnabled = false;
        }

        void TerminalPanelCloud_DisconnectPMT(object sender, EventArgs e)
        {
            // Only clears EnableActive; the LAN tab is re-enabled later when the cloud state event
            // reports Idle.
            this.Remoter.EnableActive = false;
        }

        void TerminalPanelLAN_DoDisconnectPMT(object sender, EventArgs e)
        {
            // Only clears EnableActive; the WAN tab is re-enabled once the connecting state
            // reports Idle with EnableActive false.
            this.Remoter.EnableActive = false;
        }

        [System.ComponentModel.Category("Commands")]
        public RoutedUICommand StartAcquisition
        {
            get { return _startAcquisition; }
        }

        [System.ComponentModel.Category("Commands")]
        public RoutedUICommand StopAcquisition
        {
            get { return _stopAcquisition; }
        }

        void StartAcquisitionExcuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Mode is copied first because the branches below read it back from DetectParameters,
            // not from this control.
            this.Remoter.DetectParameters.DetectMode = this.DetectMode;
            // Example: Resolution 5 is sent as 7.5, while 15 is sent as 15.
            if (this.Resolution < 7.5f)
                this.Remoter.DetectParameters.Resolution = 7.5f;
            else
                this.Remoter.DetectParameters.Resolution = this.Resolution;
            this.Remoter.DetectParameters.Frequency = this.SelectedFrequency;
            // PointMode keeps the existing Points, and every other mode sets Points to null.
            if (this.Remoter.DetectParameters.DetectMode == DetectMode.PointMode)
			{
                this.Remoter.DetectParameters.Duration = (int)this.AcquisitionTime;
                this.Remoter.DetectParameters.TotalDuration = (int)this.TotalDuration;
            }
            else if (this.Remoter.DetectParameters.DetectMode == DetectMode.RobinMode)
            {
                this.Remoter.DetectParameters.Duration = (int)this.AcquisitionTime;
                this.Remoter.DetectParameters.TotalDuration = (int)this.TotalDuration;
                this.Remoter.DetectParameters.Points = null;
            }
            else if (this.Remoter.DetectParameters.DetectMode == DetectMode.RosaMode)
            {
            // RosaMode and the final else branch set no TotalDuration, so DetectParameters keeps
            // whatever value it already held.
            this.Remoter.DetectParameters.Duration = (int)this.AcquisitionTime;
                this.Remoter.DetectParameters.Points = null;
            }
			else
			{
                this.Remoter.DetectParameters.Duration = (int)this.AcquisitionTime;
                this.Remoter.DetectParameters.Points = null;
            }
            // Started only after every parameter above has been written into DetectParameters.
            this.Remoter.StartAcquisitionAsync();
        }

        void StopAcquisitionExcuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Stop needs no parameters and goes straight to the Remoter.
            this.Remoter.StopAcquisitionAsync();
        }
	}
}
