/*
 * Connects to a remote control unit over a WCF net.tcp duplex channel and mirrors that unit's
 * state into Consumer. ActivingAsync starts a background thread whose loop calls Active. Active
 * connects through Connect, enables server notifications, then polls item status, runtime
 * parameters and lidar mode every 2 seconds until Consumer.EnableActive turns false. Every member
 * shares one proxy, and replacing it through the Proxy setter moves the acquisition completion
 * handlers to the new client. Pushed changes arrive through the Notify callback methods, while the
 * other calls forward to the proxy and usually turn a failure into a default return value or into
 * Consumer.LatestError.
 */
using DaldaRen.LUCDUXService;
using DaldaRen.Tools;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using System.Xml;

namespace PMTracerRemoter
{
    /// <summary>
    /// Callbacks run on WCF threads rather than on a captured synchronization context. Reentrant
    /// lets a callback be dispatched while this object is in an outgoing call on the same channel.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class LANRemoter : IRemoterEndPoint, IRemoterControlServiceCallback, IDisposable
    {
        /// <summary>
        /// The WCF client in use. BeginQueryData and GetNextData read this field directly; all
        /// other members go through Proxy.
        /// </summary>
        private RemoterControlServiceClient _proxy;
        private RemoterControlServiceClient Proxy
        {
            get { return _proxy; }
            set
            {
                // Rewiring happens only on a real change, so assigning the same client twice does
                // not subscribe its handlers twice.
                if (_proxy != value)
                {
                    var old = _proxy;
                    _proxy = value;
                    this.OnProxyChanged(old, _proxy);
                }
            }
        }

        /// <summary>
        /// Detaches the completion handlers from the replaced client, so an aborted client no
        /// longer reports to Consumer, and attaches them to the new one.
        /// </summary>
        private void OnProxyChanged(RemoterControlServiceClient oldProxy, RemoterControlServiceClient newProxy)
        {
            if (oldProxy != null)
            {
                oldProxy.StartAcquireCompleted -= client_StartAcquireCompleted;
                oldProxy.StopAcquireCompleted -= client_StopAcquireCompleted;
            }

            if (newProxy != null)
            {
                newProxy.StartAcquireCompleted += client_StartAcquireCompleted;
                newProxy.StopAcquireCompleted += client_StopAcquireCompleted;
            }
        }

        public XError Connect()
        {
			var error = XError.Success;
            string ip;
            int port = 8732;
            int colonIdx = Consumer.Address.IndexOf(":");
            if (colonIdx == -1) ip = Consumer.Address;
            else
            {
                // Only the first two parts are used. "host:" or "host:abc" fails TryParse and
                // returns LUCDUX_INVALID_URL.
                var components = Consumer.Address.Split(':');
                ip = components[0];
                if (!int.TryParse(components[1], out port))
                    return Consumer.LatestError = XError.LUCDUX_INVALID_URL;
            }

			var endPoint = string.Format("net.tcp://{0}:{1}/DCTUServices", ip, port);

			// When an open channel already targets the same URI, only the state snapshot is
			// refreshed. Consumer.ID and the algorithm parameters are not reloaded in this case.
			if (Proxy != null && Proxy.State == CommunicationState.Opened && Proxy.Endpoint.Address.Uri.OriginalString.CompareTo(endPoint) == 0)
			{
				Trace.WriteLine("Connection already exists");
                var cu = Proxy.GetCompleteInformation();
                this.UpdateByControlUnit(cu);
			}
			else
			{
                // Security is off, and the quotas and message size are raised to int.MaxValue so
                // that large replies are not rejected by the binding's default limits.
                var binding = new NetTcpBinding();
                binding.Security.Mode = SecurityMode.None;
                binding.ReaderQuotas = new XmlDictionaryReaderQuotas();
                binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                binding.MaxReceivedMessageSize = int.MaxValue;

                // The previous client is aborted before it is replaced. Its errors are ignored
                // because that channel may already be faulted.
                try { if (Proxy != null) Proxy.Abort(); }
                catch { }
                // InstanceContext(this) makes this object the callback target of the duplex
                // channel. Assigning through Proxy moves the completion handlers onto the new
                // client.
                Proxy = new RemoterControlServiceClient(new InstanceContext(this), binding, new EndpointAddress(endPoint));

                try
                {
                    // If ConnectLUC fails, the new client is aborted but stays in Proxy. Its state
                    // is then no longer Opened, so the next Connect builds a fresh client.
                    Proxy.ConnectLUC();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                    try { Proxy.Abort(); }
                    catch { }
                    return Consumer.LatestError = TransitExceptionToError(ex);
                }

                // These calls sit outside the try, so their exceptions reach the caller. When
                // called from Active, they are handled by the loop in ActivingAsync.
                var cu = Proxy.GetCompleteInformation();

                Consumer.ID = cu.ID;
                this.UpdateByControlUnit(cu);

                Consumer.AlgrithmParams = Proxy.GetDefaultAlgrithmParameter();
			}

            Consumer.LatestError = error;

			return error;
        }

        /// <summary>
        /// A failure here is only traced and leaves Consumer.LatestError unchanged.
        /// </summary>
        public override void BeginQueryData(DateTime dtFrom, DateTime dtTo)
        {
            try
            {
                _proxy.BeginQueryLidarData(dtFrom, dtTo);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns null when ReadNext throws, after recording the mapped error in
        /// Consumer.LatestError.
        /// </summary>
        public override LidarRawData GetNextData()
        {
            LidarRawData data = null;
            try
            {
                data = _proxy.ReadNext();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                Consumer.LatestError = TransitExceptionToError(ex);
            }
            return data;
        }

        /// <summary>
        /// The outcome arrives later in client_StartAcquireCompleted. An exception thrown by the
        /// call itself is not caught here.
        /// </summary>
        public override void StartAcquisitionAsync()
        {
            Proxy.StartAcquireAsync(this.Consumer.DetectParameters);
        }

        private void client_StartAcquireCompleted(object sender, StartAcquireCompletedEventArgs e)
        {
            // Passes the server's result when there is no error; otherwise it passes the error
            // mapped from the exception.
            Consumer.NotifyStartAcquireFinished(e.Error == null ? e.Result : TransitExceptionToError(e.Error));
        }

        public override void StopAcquisitionAsync()
        {
            Proxy.StopAcquireAsync();
        }

        private void client_StopAcquireCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Consumer is notified whether or not the stop call completed with an error.
            Consumer.NotifyStopAcquireFinished();
        }

        /// <summary>
        /// The background thread does not keep the process alive. While EnableActive stays true,
        /// each return or exception from Active leads straight into another attempt. An exception
        /// aborts the proxy first, so the next Connect rebuilds it. The thread marks the state
        /// Unconnected when it leaves the loop.
        /// </summary>
        public override void ActivingAsync()
        {
            Thread thr = new Thread(new ParameterizedThreadStart((param) =>
            {
                while (Consumer.EnableActive)
                {
					try
					{
                        Active();
					}
					catch (Exception ex)
					{
						Consumer.LatestError = TransitExceptionToError(ex);
                        try { Proxy.Abort(); }
                        catch { }
					}
                }
                Consumer.ConnectingState = RemoterState.Unconnected;
            }));
            thr.IsBackground = true;
            thr.Start();
        }

        /// <summary>
        /// Polls every 200 ms until the worker thread has set Unconnected. It returns immediately
        /// if EnableActive is still true, so a caller has to clear EnableActive first.
        /// </summary>
        public override void Deactive()
        {
            if (Consumer != null)
            {
                while (Consumer.ConnectingState != RemoterState.Unconnected && !Consumer.EnableActive) Thread.Sleep(200);
            }
            
        }

        /// <summary>
        /// One connection attempt followed by the polling loop. WireConnectFailure and
        /// LUCDUX_INVALID_URL clear EnableActive, which stops further retries; any other error
        /// leaves it set, so ActivingAsync tries again.
        /// </summary>
        private void Active()
        {
            Consumer.ConnectingState = RemoterState.Connecting;

            var err = Connect();
            if (err != XError.Success)
            {
                Consumer.ConnectingState = RemoterState.Unconnected;
				if(err == XError.WireConnectFailure || err == XError.LUCDUX_INVALID_URL) 
                    Consumer.EnableActive = false;
            }
			else
			{
                Consumer.ConnectingState = RemoterState.Connected;
                Proxy.EnableNotifications();
                while (Consumer.EnableActive)
                {
                    UpdateItemsStatu();
                    UpdateRuntimeParams();
                    try{
                        // A lidar mode failure is ignored. Failures in the two updates above
                        // propagate to ActivingAsync, which aborts the proxy and reconnects.
                        UpdateLidarMode();
                    }
                    catch{
                    }
                    Thread.Sleep(2000);
                }
			}
        }

        /// <summary>
        /// Returns the mode reported by the server, or null if the call throws.
        /// </summary>
        public override LidarMode? SetLidarMode(LidarMode mode)
        {
            LidarMode? m = null;
            try
            {
                m = Proxy.SetMode(mode);
            }
            catch
            {
            }
            return m;
        }
        public override void RotateTo(double heading, double pitch)
        {
            try
            {
                // The service takes the angles as float, so the doubles are narrowed here.
                Proxy.RotateTo((float)heading, (float)pitch);
            }
            catch (Exception ex)
            {
                Consumer.LatestError = TransitExceptionToError(ex);
            }
        }
        public override void SetHeading(double heading)
        {
            try
            {
                Proxy.SetHeading((float)heading);
            }
            catch (Exception ex)
            {
                Consumer.LatestError = TransitExceptionToError(ex);
            }
        }
        public override void SetPitch(double pitch)
        {
            try
            {
                Proxy.SetPitch((float)pitch);
            }
            catch (Exception ex)
            {
                Consumer.LatestError = TransitExceptionToError(ex);
            }
        }
        public override float GetFakeHeadingOnInit()
        {
            // NaN tells the caller that the call failed.
            float fakeHeading = float.NaN;
            try
            {
               fakeHeading = Proxy.GetFakeHeadingOnInit();
            }
            catch
            {
            }
            return fakeHeading;
        }
        /// <summary>
        /// Returns true only when the service call did not throw. The same pattern is used by
        /// BeginPantiltSelfCheck and SetEnvCamConfiguration.
        /// </summary>
        public override bool SetFakeHeadingOnInit(float fakeHeading)
        {
            bool ret = false;
            try
            {
                Proxy.SetFakeHeadingOnInit(fakeHeading);
                ret = true;
            }
            catch
            {
            }
            return ret;
        }
        public override bool BeginPantiltSelfCheck()
        {
            bool ret = false;
            try
            {
                Proxy.BeginPantiltSelfCheck();
                ret = true;
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Returns the server's reply, or false if the call throws.
        /// </summary>
        public override bool UploadAlgrithmParams(AlgrithmParams param)
        {
            bool ret = false;
            try
            {
                ret = Proxy.SetDefaultAlgrithmParameter(param);
            }
            catch
            {
            }
            return ret;
        }

        public override bool IsEnvCamEnabled()
        {
            bool enabled = false;
            try
            {
                enabled = Proxy.IsEnvCamEnabled();
            }
            catch
            {
            }

            return enabled;
        }

        public override bool GetCoaxialCam()
        {
            bool enabled = false;
            try
            {
                enabled = Proxy.GetCoaxialCam();
            }
            catch
            {
            }

            return enabled;

        }
        public override EnvCamConfiguration GetEnvCamConfiguration()
        {
            EnvCamConfiguration ret = null;
            try
            {
                ret = Proxy.GetEnvSettings();
            }
            catch
            {
            }
            return ret;
        }
        public override bool SetEnvCamConfiguration(EnvCamConfiguration cfg)
        {
            bool ret = false;
            try
            {
                Proxy.SetEnvSettings(cfg);
                ret = true;
            }
            catch
            {
            }
            return ret;
        }

        public override void ReleaseCoaxialCam()
        {
            try
            {
                Proxy.ReleaseCoaxialCam();
            }
            catch
            {
            }
        }

        public override float GetCoaxialCamZoomRate()
        {
            // Returns 0 when the call fails.
            float ret = 0;
            try
            {
                ret = Proxy.GetCoaxialCamZoomRate();
            }
            catch
            {
            }
            return ret;
        }

        public override void CoaxialCamZoomTo(float zoomRate)
        {
            try
            {
                Proxy.SetCoaxialCamZoomRate(zoomRate);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the full snapshot, including the firmware version, the detect parameters, the
        /// feature flags and the available resolutions. The periodic runtime poll does not refresh
        /// these values.
        /// </summary>
        private void UpdateByControlUnit(ControlUnit cu)
        {
            Consumer.FirmwareVersion = cu.FirmwareVersion;
            Consumer.DetectParameters = cu.Parameters;
            Consumer.LocationService = cu.LocationService;
            Consumer.Gyroscope = cu.Gyroscope;
            Consumer.ControlBoard = cu.ControlBoard;
            Consumer.PanTilt = cu.PanTilt;
            Consumer.Elevation = cu.Elevation;
            Consumer.Heading = cu.Heading;
            Consumer.UnitLocation = cu.UnitLocation;
            Consumer.RelayStates = cu.RelayStates;
            Consumer.EnvTemperature = cu.EnvTemperature;
            Consumer.EnvHumidity = cu.EnvHumidity;
            Consumer.InsideHumidity = cu.InsideHumidity;
            Consumer.InsideTemperature = cu.InsideTemperature;
            Consumer.LaserEnergy = cu.LaserEnergy;
            Consumer.Frequency = cu.Frequency;
            Consumer.LaserWarnnings = cu.LaserWarnnings;
            Consumer.LaserAge = cu.LaserAge;
            Consumer.MaxLaserAge = cu.MaxLaserAge;
            Consumer.LaserLDTemperature = cu.LaserLDTemperature;
            Consumer.LaserCrystalTemperature = cu.LaserCrystalTemperature;
            Consumer.LaserShellTemperature = cu.LaserShellTemperature;
            Consumer.DevicePowerConsumption = cu.DevicePowerConsumption;
            Consumer.AtomPressure = cu.AtomPressure;
            Consumer.AcquisitionProgress = cu.AcqusitionProgress;
            Consumer.CurrentScan = cu.CurrentScan;
            Consumer.StorageTotalSpace = cu.StorageTotalSpace;
            Consumer.StorageUsed = cu.StorageUsed;
            Consumer.WindDirection = cu.WindDirection;
            Consumer.WindSpeed = cu.WindSpeed;
            Consumer.DewPoint = cu.DewPoint;
            Consumer.RainRate = cu.RainRate;
            Consumer.EnableAtomSensor = cu.EnableAtomSensor;
            Consumer.EnableEnvCam = cu.EnableEnvCam;
            Consumer.EnableRemoteCam = cu.EnableRemoteCam;
            Consumer.AvaliableDetectResolutions = cu.AvaliableDetectResolutions;
            Consumer.AcquisitionStatu = cu.AcquisitionStatu;
        }

        private void UpdateRuntimeParams()
        {
            RuntimeParamsPackage runtimeParams = Proxy.GetRuntimeParams();
            // When either side is null, the incoming value replaces CurrentScan. When the StartAt
            // values match, the existing scan object is kept and only its EndAt and Location are
            // updated, so references already held to it stay current. A different StartAt replaces
            // the object.
            if (Consumer.CurrentScan == null || runtimeParams.CurrentScan == null) Consumer.CurrentScan = runtimeParams.CurrentScan;
            else
            {
                if (Consumer.CurrentScan.StartAt == runtimeParams.CurrentScan.StartAt)
                {
                    Consumer.CurrentScan.EndAt = runtimeParams.CurrentScan.EndAt;
                    Consumer.CurrentScan.Location = runtimeParams.CurrentScan.Location;
                }
                else Consumer.CurrentScan = runtimeParams.CurrentScan;
            }
            Consumer.Elevation = runtimeParams.Elevation;
            Consumer.Heading = runtimeParams.Heading;
            Consumer.UnitLocation = runtimeParams.UnitLocation;
            Consumer.RelayStates = runtimeParams.RelayStates;
            Consumer.EnvTemperature = runtimeParams.EnvTemperature;
            Consumer.EnvHumidity = runtimeParams.EnvHumidity;
            Consumer.InsideHumidity = runtimeParams.InsideHumidity;
            Consumer.InsideTemperature = runtimeParams.InsideTemperature;
            Consumer.LaserEnergy = runtimeParams.LaserEnergy;
            Consumer.Frequency = runtimeParams.Frequency;
            Consumer.LaserWarnnings = runtimeParams.LaserWarnnings;
            Consumer.LaserAge = runtimeParams.LaserAge;
            Consumer.LaserLDTemperature = runtimeParams.LaserLDTemp;
            Consumer.LaserCrystalTemperature = runtimeParams.LaserCrystalTemp;
            Consumer.LaserShellTemperature = runtimeParams.LaserShellTemp;
            Consumer.DevicePowerConsumption = runtimeParams.DevicePowerConsumption;
            Consumer.AtomPressure = runtimeParams.AtomPressure;
            Consumer.AcquisitionProgress = runtimeParams.AcquisitionProgress;
            Consumer.StorageTotalSpace = runtimeParams.StorageTotalSpace;
            Consumer.StorageUsed = runtimeParams.StorageUsed;
            Consumer.WindDirection = runtimeParams.WindDirection;
            Consumer.WindSpeed = runtimeParams.WindSpeed;
            Consumer.DewPoint = runtimeParams.DewPoint;
            Consumer.RainRate = runtimeParams.RainRate;
        }

        private void UpdateItemsStatu()
        {
            var package = Proxy.GetItemsStatu();
            // A null package leaves the previous values in place.
            if (package != null)
            {
                Consumer.LocationService = package.LocationService;
                Consumer.Gyroscope = package.Gyroscope;
                Consumer.ControlBoard = package.ControlBoard;
                Consumer.PanTilt = package.PanTilt;
            }
        }

        private void UpdateLidarMode()
        {
            Consumer.LidarMode = Proxy.GetMode();
        }

        /// <summary>
        /// This callback and the ones after it do nothing while Consumer is null.
        /// </summary>
        public void NotifyAcquisitionStatuChanged(LUCItemStatu statu, OperationParameters operationParameter)
        {
            if (Consumer != null)
            {
                Consumer.DetectParameters = operationParameter;
                Consumer.AcquisitionStatu = statu;
            }
        }

        public void NotifyRelayStatesChanged(int relays)
        {
            if (Consumer != null) Consumer.RelayStates = relays;
        }

        public void NotifyItemsStatuChanged(ItemsStatuPackage itemsStatu)
        {
            if(Consumer != null)
            {
                Consumer.LocationService = itemsStatu.LocationService;
                Consumer.Gyroscope = itemsStatu.Gyroscope;
                Consumer.ControlBoard = itemsStatu.ControlBoard;
                Consumer.PanTilt = itemsStatu.PanTilt;
            }
        }

        public void NotifyCoaxialCamFrame(Frame frame)
        {
            if (Consumer != null) Consumer.NotifyCoaxialCamFrameReceived(frame);
        }

        #region IRemoterControlServiceCallback 成员


        /// <summary>
        /// The Begin/End asynchronous variants throw NotSupportedException; only the synchronous
        /// Notify methods handle callbacks.
        /// </summary>
        public IAsyncResult BeginNotifyAcquisitionStatuChanged(LUCItemStatu statu, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public void EndNotifyAcquisitionStatuChanged(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginNotifyRelayStatesChanged(int relays, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public void EndNotifyRelayStatesChanged(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginNotifyItemsStatuChanged(ItemsStatuPackage itemsStatu, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public void EndNotifyItemsStatuChanged(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginSyncData(LidarRawData data, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public bool EndSyncData(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginNotifyAcquisitionStatuChanged(LUCItemStatu statu, OperationParameters operationParameter, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public IAsyncResult BeginNotifyCoaxialCamFrame(Frame frame, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public void EndNotifyCoaxialCamFrame(IAsyncResult result)
        {
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Waits through Deactive, then aborts the channel and ignores any error it raises.
        /// </summary>
        public void Dispose()
        {
            Deactive();
            try { if (Proxy != null) Proxy.Abort(); }
            catch { }
        }
    }
}
