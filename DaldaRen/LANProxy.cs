/*
 * Keeps a local ControlUnit mirror of a remote lidar control unit in step over a duplex WCF
 * net.tcp channel. Setting EnableActive to true starts a background thread that connects, turns on
 * server notifications and then polls item status, runtime values and lidar mode every two
 * seconds. Server callbacks update the same inherited properties from WCF threads. Setting
 * EnableActive to false, or disposing, closes the channel, and the polling thread ends itself at
 * its next loop check. The public wrappers forward single calls to the current client and return a
 * fallback value whenever no client is set.
 */
using System;
using System.ServiceModel;
using DaldaRen.LUCDUXService;
using DaldaRen.Tools;
using System.Diagnostics;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel.Channels;

namespace DaldaRen 
{
    /// <summary>
    /// Callbacks are not marshalled to any captured synchronization context, so they run on WCF
    /// threads. Reentrant mode lets the server call back into this object while one of its own
    /// outgoing calls, such as EnableNotifications, is still pending.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class LANProxy : ControlUnit, IRemoterControlServiceCallback, IDisposable
    {
        /// <summary>
        /// Starts as Disabled, becomes RUNNING after Connect succeeds, and goes back to Disabled in
        /// every Disconnect path.
        /// </summary>
        private RemoterState _state = RemoterState.Disabled;
        private bool _enableActive = false;
        private XError _latestError = XError.LUCDUX_SUCCESS;
        /// <summary>
        /// The most recently started polling thread. Both loops compare against it, so a thread
        /// left over from an earlier activation exits once a newer one replaces it.
        /// </summary>
        private Thread _activeThread;

        protected RemoterControlServiceClient Proxy
        {
            get { return _proxy; }
            // Assigns only on change and raises no property notification, unlike the public
            // properties below.
            set 
            {
                if (_proxy != value)
                {
                    _proxy = value;
                }
            }
        }

        private RemoterControlServiceClient _proxy;
        private LidarMode _lidarMode;
        public LidarMode LidarMode
        {
            get { return _lidarMode; }
            set 
            {
                if (_lidarMode != value)
                {
                    _lidarMode = value;
                    RaisePropertyChanged("LidarMode");
                }
            }
        }

        public RemoterState ActiveState
        {
            get { return _state; }
            protected set 
            {
                if (_state != value)
                {
                    _state = value;
                    RaisePropertyChanged("ActiveState");
                }
            }
        }

        public bool EnableActive
        {
            get { return _enableActive; }
            // The side effect runs before the change notification. Turning on starts a new polling
            // thread and returns at once. Turning off runs Disconnect synchronously on the
            // caller's thread.
            set 
            {
                if (_enableActive != value)
                {
                    _enableActive = value;
                    if (_enableActive)
                        ActivingAsync();
                    else
                        Deactive();
                    
                    RaisePropertyChanged("EnableActive");
                }
            }
        }

        private string _hostURL;
        public string URLString
        {
            get { return _hostURL; }
            set 
            {
                if (_hostURL != value)
                {
                    _hostURL = value;
                    RaisePropertyChanged("URLString");
                }
            }
        }

        private AlgrithmParams _algrithmParams;
        public AlgrithmParams AlgrithmParams
        {
            get { return _algrithmParams; }
            set 
            {
                if (_algrithmParams != value)
                {
                    _algrithmParams = value;
                    RaisePropertyChanged("AlgrithmParams");
                }
            }
        }

        /// <summary>
        /// Set by Connect and by the exception mapping in the polling thread and the pan-tilt
        /// methods. Other wrappers swallow their errors without touching it.
        /// </summary>
        public XError LatestError
        {
            get { return _latestError; }
            set 
            {
                if (_latestError != value)
                {
                    _latestError = value;
                    RaisePropertyChanged("LatestError");
                }
            }
        }

        /// <summary>
        /// Reuses an open channel to the same address or builds a new one, then copies the unit's
        /// full state into this object. Only a bad port returns an error code. Communication
        /// failures are thrown to the caller, and the polling thread catches them.
        /// </summary>
        public XError Connect()
        {
            XError result = XError.LUCDUX_SUCCESS;

            // A null URLString throws at IndexOf. The polling thread then maps that to
            // LUCDUX_INVALID_OPERATION and tries again.
            string host;
            int port = 8732;

            int index = URLString.IndexOf(":");

            if ( index!= -1)
            {
                string[] hostInfo = URLString.Split(':');
                host = hostInfo[0];
                if (!int.TryParse(hostInfo[1], out port))
                    return LatestError = XError.LUCDUX_INVALID_URL;
            }
            else
            {
                host = URLString;
            }

            string remoteAddress = string.Format("net.tcp://{0}:{1}/DCTUServices", host, port);
            // The address is compared with exact string equality on the endpoint's original URI. A
            // client that was aborted or closed fails the Opened test, so a fresh client is built
            // in that case.
            if( Proxy != null && Proxy.State == CommunicationState.Opened && Proxy.Endpoint.Address.Uri.OriginalString.CompareTo(remoteAddress) == 0)
            {
                Trace.WriteLine("Connection already exists");

                // On reuse, the default algorithm parameters are not fetched again. Only the
                // new-connection branch sets AlgrithmParams.
                ControlUnit cu = Proxy.GetCompleteInformation();
                ID = cu.ID;
                DevName = cu.DevName;
                FirmwareVersion = cu.FirmwareVersion;
                UpdateByControlUnit(cu);

            }
            else
            {
                
                NetTcpBinding binding = new NetTcpBinding();
                
                // Transport security is off, and the quotas and message size are raised to
                // int.MaxValue so that large scan and raw data replies are not rejected by the
                // default limits.
                binding.Security.Mode = SecurityMode.None;

                binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
                binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;

                binding.MaxReceivedMessageSize = int.MaxValue;

                // Passing this as the InstanceContext makes this object the target of the
                // service's callback methods below.
                Proxy = new RemoterControlServiceClient(new InstanceContext(this), binding, new EndpointAddress(remoteAddress));
                           
                // ConnectLUC is called before any data query on a new client.
                Proxy.ConnectLUC();

                ControlUnit cu = Proxy.GetCompleteInformation();
                ID = cu.ID;
                DevName = cu.DevName;
                FirmwareVersion = cu.FirmwareVersion;
                UpdateByControlUnit(cu);
                AlgrithmParams = Proxy.GetDefaultAlgrithmParameter();
            }

            LatestError = result;
            ActiveState = RemoterState.RUNNING;

            return result;
        }

        /// <summary>
        /// Timeouts and any CommunicationException, which includes faulted channels, become
        /// LUCDUX_NOT_CONNECT_SERVICE. Every other exception becomes LUCDUX_INVALID_OPERATION.
        /// </summary>
        protected XError TransitExceptionToError(Exception exp)
        {
            XError err;
            if (exp is TimeoutException || exp is CommunicationException)
                err = XError.LUCDUX_NOT_CONNECT_SERVICE;
            else
                err = XError.LUCDUX_INVALID_OPERATION;
            return err;
        }       

        /// <summary>
        /// Never throws. On any failure it aborts the client instead of closing it, and in both
        /// paths it clears Proxy and sets the state to Disabled.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (Proxy != null && Proxy.State == CommunicationState.Opened)
                {
                    Trace.WriteLine(string.Format("[{0}]>>Disconnecting LUC ... {1}", DateTime.Now, URLString));
                    // Notifications are turned off first, while the channel can still carry the
                    // call, and the close follows.
                    Proxy.DisableNotifications();

                    Proxy.Close();
                }
                Proxy = null;
                ActiveState = RemoterState.Disabled;
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("[{0}]>>Disconnecting LUC ... {1} throw exception\n{2}", DateTime.Now, URLString, e.Message));
                try { if (Proxy != null) Proxy.Abort(); }
                catch { }
                Proxy = null;
                ActiveState = RemoterState.Disabled;
            }
        }

        /// <summary>
        /// Fetches fresh defaults from the server and does not update the AlgrithmParams property.
        /// Returns null without a client, and server exceptions pass to the caller.
        /// </summary>
        public AlgrithmParams GetAlgrithmParameter()
        {
            if( Proxy != null )
                return Proxy.GetDefaultAlgrithmParameter();
            return null;
        }

        public LUCItemStatu GetAcquisitionState()
        {
            if( Proxy != null )
                return Proxy.GetAcquisitionState();
            return null;
        }

        public OperationParameters GetOperationParameters()
        {
            if (Proxy != null)
                return Proxy.GetOperationParameters();
            return null;
        }

        public RuntimeParamsPackage GetRuntimeParams()
        {
            if (Proxy != null)
                return Proxy.GetRuntimeParams();
            return null;
        }

        public Scan[] GetScans(DateTime dtFrom, DateTime dtTo)
        {
            if( Proxy != null )
                return Proxy.GetScans(dtFrom, dtTo);
            return null;
        }

        /// <summary>
        /// Starts a server-side query. Results are then pulled one record at a time with
        /// GetNextData. Errors are only traced.
        /// </summary>
        public void BeginQueryData(DateTime dtFrom, DateTime dtTo)
        {
            try
            {
                if (Proxy != null)
                    _proxy.BeginQueryLidarData(dtFrom, dtTo);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

        }

        /// <summary>
        /// Returns null when there is no client or when the call throws. The two cases look the
        /// same to the caller.
        /// </summary>
        public LidarRawData GetNextData()
        {
            LidarRawData data = null;
            try
            {
                if (Proxy != null)
                    data = _proxy.ReadNext();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return data;
        }

        /// <summary>
        /// Returns LUCDUX_INVALID_OPERATION when there is no client or the call throws. Otherwise
        /// it returns the server's own code. Results are read afterwards with GetNextComputeData.
        /// </summary>
        public XError Compute(DateTime dtFrom, DateTime dtTo, AlgrithmParams methodParams, ComputeStatisticsConfig statisticsConfig)
        {
            XError result = XError.LUCDUX_INVALID_OPERATION;
            try
            {
                if (Proxy != null)
                    result = _proxy.Compute(dtFrom, dtTo, methodParams, statisticsConfig);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return result;
        }

        public ComputedResult GetNextComputeData( Algrithm requestedMethods )
        {
            ComputedResult data = null;
            try
            {
                if (Proxy != null)
                    data = _proxy.GetNextComputeData(requestedMethods);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return data;
        }

       
        /// <summary>
        /// Returns LUCDUX_SUCCESS when no client is set, because nothing is sent. Server exceptions
        /// pass to the caller.
        /// </summary>
        public XError StartAcquisition( OperationParameters param)
        {
            XError result = XError.LUCDUX_SUCCESS;
            if( Proxy != null )
                result = Proxy.StartAcquire(param);
            return result;
        }

        public void StopAcquisition()
        {
            if( Proxy != null )
                Proxy.StopAcquire();
        }

        /// <summary>
        /// Each call starts a new background thread and makes it the current one, so an older loop
        /// stops at its next check. The thread calls Active repeatedly. When Active throws, the
        /// error is stored in LatestError, the client is aborted, and the loop calls Active again,
        /// which builds a new connection because the aborted client is no longer Opened. The
        /// background flag keeps the thread from holding the process open.
        /// </summary>
        public void ActivingAsync()
        {
            Thread thread = new Thread( new ParameterizedThreadStart( (param)=>{
                while (EnableActive && _activeThread == Thread.CurrentThread)
                {
                    try
                    {
                        Active();
                    }
                    catch( Exception exp )
                    {
                        LatestError = TransitExceptionToError(exp);
                        try
                        {
                            if (Proxy != null)
                                Proxy.Abort();
                        }
                        catch { }
                    }
                }
            }) );

            thread.IsBackground = true;
            _activeThread = thread;
            thread.Start();
        }

        public void Deactive()
        {
            Disconnect();
        }

        /// <summary>
        /// Runs one connected session: connect, subscribe to notifications, then poll until
        /// activation is switched off or a newer thread takes over.
        /// </summary>
        private void Active()
        {
            XError result = Connect();

            if (result != XError.LUCDUX_SUCCESS)
            {
                // Setting EnableActive to false here also runs Disconnect and ends the outer loop
                // in ActivingAsync. Other error codes return, and the outer loop calls Active
                // again.
                if (result == XError.LUCDUX_INVALID_URL)
                    EnableActive = false;

                return;
            }

            if( Proxy != null )
                Proxy.EnableNotifications();
            
            while (EnableActive && _activeThread == Thread.CurrentThread)
            {
                // Exceptions from these two updates escape to ActivingAsync and force a reconnect.
                // A failure while reading the lidar mode is ignored, and polling continues.
                UpdateItemsStatu();
                UpdateRuntimeParams();
                try
                {
                    UpdateLidarMode();
                }
                catch { }
                // Polling period is 2000 ms, so after a deactivation the thread can take up to
                // about two seconds to notice and leave.
                Thread.Sleep(2000);
            }
            // Deactivated while connecting: the channel opened after Disconnect ran.
            if (!EnableActive)
                Disconnect();
        }

        /// <summary>
        /// Returns the mode the server reports after the change, or null when there is no client or
        /// the call fails. The LidarMode property is refreshed only by the polling loop.
        /// </summary>
        public LidarMode? SetLidarMode(LidarMode mode)
        {
            LidarMode? result = null;
            try
            {
                if (Proxy != null)
                    result = Proxy.SetMode(mode);
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Angles are narrowed from double to float for the service. Failures are mapped into
        /// LatestError and not rethrown.
        /// </summary>
        public void RotateTo(double heading, double pitch)
        {
            try
            {
                if (Proxy != null)
                    Proxy.RotateTo((float)heading, (float)pitch);
            }
            catch (Exception e)
            {
                LatestError = TransitExceptionToError(e);
            }
        }
        
        public void SetHeading(double heading)
        {
            try
            {
                if (Proxy != null)
                    Proxy.SetHeading((float)heading);
            }
            catch (Exception e)
            {
                LatestError = TransitExceptionToError(e);
            }
        }
        
        public void SetPitch(double pitch)
        {
            try
            {
                if (Proxy != null)
                    Proxy.SetPitch((float)pitch);
            }
            catch (Exception e)
            {
                LatestError = TransitExceptionToError(e);
            }
        }

        /// <summary>
        /// NaN means no client or a failed call, so callers can tell that apart from a real heading
        /// of 0.
        /// </summary>
        public float GetFakeHeadingOnInit()
        {
            float fakeHeading = float.NaN;
            try
            {
                if (Proxy != null)
                    fakeHeading = Proxy.GetFakeHeadingOnInit();
            }
            catch { }

            return fakeHeading;
        }

        /// <summary>
        /// Returns true only when the call went through without an exception.
        /// </summary>
        public bool SetFakeHeadingOnInit(float fakeHeading)
        {
            bool done = false;
            try
            {
                if (Proxy != null)
                {
                    Proxy.SetFakeHeadingOnInit(fakeHeading);
                    done = true;
                }
            }
            catch { }

            return done;
        }

        /// <summary>
        /// Both false on failure and false from the server give the same result here.
        /// </summary>
        public bool IsEnvCamEnabled()
        {
            bool isEnabled = false;
            try
            {
                if (Proxy != null)
                    isEnabled = Proxy.IsEnvCamEnabled();
            }
            catch { }

            return isEnabled;
        }

        public bool GetCoaxialCam()
        {
            bool status = false;
            try
            {
                if (Proxy != null)
                    status = Proxy.GetCoaxialCam();
            }
            catch { }

            return status;
        }

        public EnvCamConfiguration GetEnvCamConfiguration()
        {
            EnvCamConfiguration cfg = null;
            try
            {
                if (Proxy != null)
                    cfg = Proxy.GetEnvSettings();
            }
            catch { }

            return cfg;
        }

        public bool SetEnvCamConfiguration(EnvCamConfiguration cfg)
        {
            bool isDone = false;
            try
            {
                if (Proxy != null)
                {
                    Proxy.SetEnvSettings(cfg);
                    isDone = true;
                }
            }
            catch { }

            return isDone;
        }

        public void ReleaseCoaxialCam()
        {
            try
            {
                if (Proxy != null)
                    Proxy.ReleaseCoaxialCam();
            }
            catch { }
        }

        /// <summary>
        /// Returns 0 when there is no client or the call fails.
        /// </summary>
        public float GetCoaxialCamZoomRate()
        {
            float zoomRate = 0;
            try
            {
                if (Proxy != null)
                    zoomRate = Proxy.GetCoaxialCamZoomRate();
            }
            catch { }

            return zoomRate;
        }

        public void CoaxialCamZoomTo(float zoomRate)
        {
            try
            {
                if (Proxy != null)
                    Proxy.SetCoaxialCamZoomRate(zoomRate);
            }
            catch { }
        }

        /// <summary>
        /// Copies every mirrored field from a full server snapshot. Only Connect calls it, so the
        /// configuration-type values here, such as laser limits, storage and camera flags, are
        /// refreshed only at connect time. FirmwareVersion is written twice, once in Connect and
        /// once at the end here.
        /// </summary>
        private void UpdateByControlUnit(ControlUnit cu)
        {
            Parameters      = cu.Parameters;
            LocationService = cu.LocationService;
            Gyroscope       = cu.Gyroscope;
            ControlBoard    = cu.ControlBoard;
            PanTilt         = cu.PanTilt;

            Elevation       = cu.Elevation;
            Heading         = cu.Heading;
            UnitLocation    = cu.UnitLocation;

            RelayStates = cu.RelayStates;
            EnvTemperature = cu.EnvTemperature;
            EnvHumidity = cu.EnvHumidity;
            InsideHumidity = cu.InsideHumidity;
            InsideTemperature = cu.InsideTemperature;
            LaserEnergy = cu.LaserEnergy;

            Frequency = cu.Frequency;

            LaserWarnnings = cu.LaserWarnnings;
            LaserAge = cu.LaserAge;
            MaxLaserAge = cu.MaxLaserAge;
            LaserLDTemperature = cu.LaserLDTemperature;
            LaserCrystalTemperature = cu.LaserCrystalTemperature;
            LaserShellTemperature = cu.LaserShellTemperature;
            DevicePowerConsumption = cu.DevicePowerConsumption;
            AtomPressure = cu.AtomPressure;

            AcqusitionProgress  = cu.AcqusitionProgress;
            CurrentScan         = cu.CurrentScan;

            StorageTotalSpace = cu.StorageTotalSpace;
            StorageUsed = cu.StorageUsed;
            WindDirection = cu.WindDirection;
            WindSpeed = cu.WindSpeed;
            DewPoint = cu.DewPoint;
            RainRate = cu.RainRate;
            EnableAtomSensor = cu.EnableAtomSensor;
            EnableEnvCam = cu.EnableEnvCam;
            EnableRemoteCam = cu.EnableRemoteCam;
            AvaliableDetectResolutions = cu.AvaliableDetectResolutions;

            AcquisitionStatu = cu.AcquisitionStatu;

            FirmwareVersion = cu.FirmwareVersion;
        }

        /// <summary>
        /// Refreshes the fast-changing values on each poll. A null reply package throws here and
        /// triggers a reconnect through ActivingAsync.
        /// </summary>
        private void UpdateRuntimeParams()
        {
            if (Proxy != null)
            {
                RuntimeParamsPackage runtimeParams = Proxy.GetRuntimeParams();

                    // Either side null replaces the local scan outright. When both exist and have
                    // the same StartAt, only EndAt and Location are copied into the existing
                    // object, so the scan instance and any references to it stay the same. For a
                    // different StartAt, the new scan object replaces it.
                    if( CurrentScan == null || runtimeParams.CurrentScan == null )
                        CurrentScan  = runtimeParams.CurrentScan;
                    else
                    {
                        if (CurrentScan.StartAt == runtimeParams.CurrentScan.StartAt)
                        {
                            CurrentScan.EndAt = runtimeParams.CurrentScan.EndAt;
                            CurrentScan.Location = runtimeParams.CurrentScan.Location;
                        }
                        else
                            CurrentScan = runtimeParams.CurrentScan;
                    }
               
                    Elevation   = runtimeParams.Elevation;
                    Heading     = runtimeParams.Heading;
                    UnitLocation = runtimeParams.UnitLocation;

                    RelayStates =runtimeParams.RelayStates;
                    EnvTemperature = runtimeParams.EnvTemperature;
                    EnvHumidity = runtimeParams.EnvHumidity;
                    InsideHumidity = runtimeParams.InsideHumidity;
                    InsideTemperature = runtimeParams.InsideTemperature;
                    LaserEnergy = runtimeParams.LaserEnergy;
                    Frequency   = runtimeParams.Frequency;

                    LaserWarnnings = runtimeParams.LaserWarnnings;
                    LaserAge = runtimeParams.LaserAge;
                    LaserLDTemperature = runtimeParams.LaserLDTemp;
                    LaserCrystalTemperature = runtimeParams.LaserCrystalTemp;
                    LaserShellTemperature = runtimeParams.LaserShellTemp;
                    DevicePowerConsumption = runtimeParams.DevicePowerConsumption;
                    AtomPressure = runtimeParams.AtomPressure;
                    AcqusitionProgress = runtimeParams.AcquisitionProgress;
                    StorageTotalSpace = runtimeParams.StorageTotalSpace;
                    StorageUsed = runtimeParams.StorageUsed;
                    WindDirection = runtimeParams.WindDirection;
                    WindSpeed = runtimeParams.WindSpeed;
                    DewPoint = runtimeParams.DewPoint;
                    RainRate = runtimeParams.RainRate;
            }
        }

        /// <summary>
        /// Refreshes the four subsystem states on each poll. NotifyItemsStatuChanged sets the same
        /// four properties when the server pushes a change.
        /// </summary>
        private void UpdateItemsStatu()
        {
            if (Proxy != null)
            {
                ItemsStatuPackage statuPack = Proxy.GetItemsStatu();
                LocationService = statuPack.LocationService;
                Gyroscope       = statuPack.Gyroscope;
                ControlBoard    = statuPack.ControlBoard;
                PanTilt         = statuPack.PanTilt;
                
            }
        }

        private void UpdateLidarMode()
        {
            if (Proxy != null)
                LidarMode = Proxy.GetMode();
        }

        #region IRemoterControlServiceCallback

        /// <summary>
        /// Runs on a WCF thread because the UI context is not used. Parameters is set before
        /// AcquisitionStatu, so listeners of the status change already see the matching parameters.
        /// </summary>
        public void NotifyAcquisitionStatuChanged(LUCItemStatu statu, OperationParameters operationParameter)
        {
            Parameters = operationParameter;
            AcquisitionStatu = statu;
        }

        public void NotifyRelayStatesChanged(int relays)
        {
            RelayStates = relays;
        }

        public void NotifyItemsStatuChanged(ItemsStatuPackage itemsStatu)
        {
            LocationService = itemsStatu.LocationService;
            Gyroscope = itemsStatu.Gyroscope;
            ControlBoard = itemsStatu.ControlBoard;
            PanTilt = itemsStatu.PanTilt;
        }
        #endregion

        #region IDispose

        /// <summary>
        /// Calls the two hooks around the shutdown. Clearing EnableActive runs Disconnect
        /// synchronously, and the polling thread exits at its next check without being joined.
        /// </summary>
        public void Dispose()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient is disposing", DateTime.Now));
            OnDisposing();

            EnableActive = false;

            OnDisposed();
        }

        public virtual void OnDisposing()
        {
        }

        public virtual void OnDisposed()
        {

        }
        
        #endregion

        
        /// <summary>
        /// Camera frames are not handled by this client. A frame pushed by the server makes this
        /// callback throw.
        /// </summary>
        public void NotifyCoaxialCamFrame(DaldaRen.LUCDUXService.Frame frame)
        {
            throw new NotSupportedException();
        }

        #region IRemoterControlServiceCallback Implement


        /// <summary>
        /// The asynchronous Begin/End callback forms are not supported and all throw. Only the
        /// synchronous callbacks above do any work.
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

        /// <summary>
        /// This overload carries the operation parameters and also throws.
        /// </summary>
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
    }
}
