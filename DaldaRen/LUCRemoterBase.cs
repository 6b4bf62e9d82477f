using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using DaldaRen.LUCDUXService;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using DaldaRen.Tools;
using System.Collections.Concurrent;

namespace DaldaRen
{
    [DataContract]
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class LUCRemoterBase : LUCDUXService.ControlUnit, IRemoterControlServiceCallback, IDisposable
    {
        #region Fields

        private bool _enableActive = false;
        private bool _enablePollingRuntimeParams = false;
        private DaldaRen.Tools.XError _latestError = DaldaRen.Tools.XError.NoError;
        private DaldaRen.Tools.RemoterState _state = DaldaRen.Tools.RemoterState.Hungup;
        protected DaldaRen.LUCDUXService.RemoterControlServiceClient _proxy;
        private double _storageUsed = 0;
        private double _storageTotalSpace = 0;
        private DaldaRen.Tools.AlgrithmParams _algrithmParams;
        private int _retryActiveInterval = 5000;
        private int _runtimeParamsInterval = 1000;
        private string _hostURL;
        private DaldaRen.Tools.LidarMode _lidarMode;
        #endregion

        #region Constructors

        public LUCRemoterBase()
        {
            PropertyChanged += new PropertyChangedEventHandler(LUCRemoterBase_PropertyChanged);
            _tmReactive = new System.Threading.Timer(OnActiveTimer);
            _tmRuntimeParams = new System.Threading.Timer(OnRuntimeParamsTimer);
        }
        #endregion

        private void LUCRemoterBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AcquisitionStatu":
                    if (AcquisitonStatuChanged != null)
                        AcquisitonStatuChanged(this, new EventArgs());

                    break;
            }
        }

        #region Properties
        public DaldaRen.Tools.LidarMode LidarMode
        {
            get
            {
                return _lidarMode;
            }
            set
            {
                if (_lidarMode != value)
                {
                    _lidarMode= value;
                    RaisePropertyChanged("LidarMode");
                }
            }
        }

        [DataMember]
        public virtual string URLString
        {
            get
            {
                return _hostURL;
            }
            set
            {
                if (_hostURL != value)
                {
                    _hostURL = value;
                    RaisePropertyChanged("URLString");
                }
            }
        }

        [DataMember]
        public DaldaRen.Tools.RemoterState ActiveState
        {
            get
            {
                return _state;
            }
            protected set
            {
                if (_state != value)
                {
                    _state = value;
                    RaisePropertyChanged("ActiveState");
                    NotifyActiveStatuChanged(_state);
                    switch (_state)
                    {
                        case DaldaRen.Tools.RemoterState.Hungup:
                            EnablePollingRuntimeParams = false;
                            ResetAllStatus();
                            if (EnableActive)
                                RetryActiving();
                            break;
                        case DaldaRen.Tools.RemoterState.Activing:
                            break;
                        case DaldaRen.Tools.RemoterState.Alive:
                            NotifyAcquisitionStatuChanged();
                            NotifyItemsStatuChanged();
                            NotifyRelayStatesChanged();
                            EnablePollingRuntimeParams = true;
                            break;
                    }
                }
            }
        }
        [DataMember]
        public DaldaRen.Tools.AlgrithmParams AlgrithmParams
        {
            get
            {
                return _algrithmParams; 
            }
            set
            {
                if (_algrithmParams != value)
                {
                    _algrithmParams = value;
                    RaisePropertyChanged("AlgrithmParams");
                }
            }
        }
        [DataMember]
        public DaldaRen.Tools.XError LatestError
        {
            get
            {
                return _latestError;
            }
            set
            {
                if (_latestError != value)
                {
                    _latestError = value;
                    RaisePropertyChanged("LatestError");
                }
            }
        }

        private int _lasterType;
        [DataMember]
        public virtual int LasterType
        {
            get
            {
                return _lasterType;
            }
            set
            {
                if (_lasterType != value)
                {
                    _lasterType = value;
                    RaisePropertyChanged("LasterType");
                }
            }
        }

        protected RemoterControlServiceClient Proxy
        {
            get
            {
                return _proxy;
            }
            set
            {
                if (_proxy != value)
                {
                    ProxyChanging(_proxy, value);
                    _proxy = value;
                }
            }
        }

        public bool EnableActive
        {
            get
            {
                return _enableActive;
            }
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

        private bool EnablePollingRuntimeParams
        {
            get
            {
                return _enablePollingRuntimeParams;
            }
            set
            {
                if (_enablePollingRuntimeParams != value)
                {
                    _enablePollingRuntimeParams = value;
                    if (_enablePollingRuntimeParams)
                    {
                        _tmRuntimeParams.Change(_runtimeParamsInterval, -1);
                    }
                    else
                    {
                        _tmRuntimeParams.Change(-1, -1);
                    }
                    RaisePropertyChanged("EnablePollingRuntimeParams");
                }
            }
        }

        public event EventHandler AcquisitonStatuChanged;
        public event EventHandler RelayStatesChanged;
        public event EventHandler ItemsStatuChanged;
        public event EventHandler<ActiveStateChangedEventArgs> ActiveStatuChanged;
        public event EventHandler<CoaxialCamFrameReceivedEventArgs> CoaxialCamFrameReceived;
        #endregion

        #region Methods

        private void OnRuntimeParamsTimer(object state)
        {
            try
            {
                RuntimeParamsPackage packet = Proxy.GetRuntimeParams();

                if (CurrentScan == null || packet.CurrentScan == null)
                    CurrentScan = packet.CurrentScan;
                else
                {
                    if (CurrentScan.StartAt == packet.CurrentScan.StartAt)
                    {
                        CurrentScan.EndAt = packet.CurrentScan.EndAt;
                        CurrentScan.Location = packet.CurrentScan.Location;
                    }
                    else
                        CurrentScan = packet.CurrentScan;
                }
                Elevation = packet.Elevation;
                Heading = packet.Heading;
                UnitLocation = packet.UnitLocation;
                RelayStates = packet.RelayStates;
                EnvTemperature = packet.EnvTemperature;
                EnvHumidity = packet.EnvHumidity;
                InsideHumidity = packet.InsideHumidity;
                InsideTemperature = packet.InsideTemperature;
                LaserEnergy = packet.LaserEnergy;
                Frequency = packet.Frequency;
                LaserWarnnings = packet.LaserWarnnings;
                LaserAge = packet.LaserAge;
                LaserLDTemperature = packet.LaserLDTemp;
                LaserCrystalTemperature = packet.LaserCrystalTemp;
                LaserShellTemperature = packet.LaserShellTemp;
                DevicePowerConsumption = packet.DevicePowerConsumption;
                AtomPressure = packet.AtomPressure;
                AcqusitionProgress = packet.AcquisitionProgress;
                StorageTotalSpace = packet.StorageTotalSpace;
                StorageUsed = packet.StorageUsed;
                WindDirection = packet.WindDirection;
                WindSpeed = packet.WindSpeed;
                DewPoint = packet.DewPoint;
                RainRate = packet.RainRate;

                ItemsStatuPackage isPacket = Proxy.GetItemsStatu();

                LocationService = isPacket.LocationService;
                Gyroscope = isPacket.Gyroscope;
                ControlBoard = isPacket.ControlBoard;
                PanTilt = isPacket.PanTilt;

                _tmRuntimeParams.Change(_runtimeParamsInterval, -1);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("Exception in OnRuntimeParamsTimer\n{0}", exp.Message));
                LatestError = TransitExceptionToError(exp);
                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
            }
            try
            {
                LidarMode = Proxy.GetMode();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("Exception on GetMode()\n{0}", exp.Message));
            }
        }

        private void ResetAllStatus()
        {
            AcquisitionStatu = null;
        }

        private void RetryActiving()
        {
            _tmReactive.Change(_retryActiveInterval, -1);
        }

        public void ActivingAsync()
        {
            _tmReactive.Change(0, -1);
        }

        private void OnActiveTimer(object state)
        {
            _tmReactive.Change(-1, -1);
            Active();
        }
              
        private System.Threading.Timer _tmReactive;
        private System.Threading.Timer _tmRuntimeParams;
        public DaldaRen.Tools.XError Connect()
        {
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;

            string host;
            int port = 8732;
            int pos = URLString.IndexOf(":");
            if (pos != -1)
            {
                string[] ss = URLString.Split(':');
                host = ss[0];
                port = int.Parse(ss[1]);
            }
            else
            {
                host = URLString;
            }
            string addr = string.Format("net.tcp://{0}:{1}/DCTUServices", host, port);

            if (Proxy != null && Proxy.State == CommunicationState.Opened
                && Proxy.Endpoint.Address.Uri.OriginalString.CompareTo(addr) == 0)
            {
                Trace.WriteLine("Connection already exists");
            }
            else
            {
                NetTcpBinding httpBinding = new NetTcpBinding();
                httpBinding.Security.Mode = SecurityMode.None;
                httpBinding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
                httpBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                httpBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                httpBinding.MaxReceivedMessageSize = 0x7FFFFFFF;
                try
                {
                    Proxy = new LUCDUXService.RemoterControlServiceClient(new InstanceContext(this), httpBinding, new EndpointAddress(addr));

                    Proxy.ConnectLUC();
                    LUCDUXService.ControlUnit cu = Proxy.GetCompleteInformation();
                    ID = cu.ID;
                    UpdateByControlUnit(cu);
                    AlgrithmParams = Proxy.GetDefaultAlgrithmParameter();
                }
                catch (Exception exp)
                {
                    Trace.WriteLine(string.Format("Connecting LUC ... {0} throw exception\n{1}", URLString, exp.Message));
                    if (Proxy != null)
                        Proxy.Abort();
                    err = TransitExceptionToError(exp);
                }
            }

            LatestError = err;

            return err;
        }

        public DaldaRen.Tools.AlgrithmParams GetAlgrithmParamFromDTU()
        {
            DaldaRen.Tools.AlgrithmParams algParam = null;
            try
            {
                algParam = Proxy.GetDefaultAlgrithmParameter();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>UpdateAlgrithmParamFromDTU throw exception\n{1}", DateTime.Now, exp.Message));
                Proxy.Abort();
            }
            return algParam;
        }

        public DaldaRen.Tools.LidarMode? SetLidarMode(DaldaRen.Tools.LidarMode newMode)
        {
            DaldaRen.Tools.LidarMode? mode = null;
            try
            {
                mode = Proxy.SetMode(newMode);

            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>SetLidarMode throw exception\n{1}", DateTime.Now, exp.Message));
                Proxy.Abort();
            }
            return mode;
        }

        #region IProxyClient Members

        void ctx_Closed(object sender, EventArgs e)
        {
            ActiveState = RemoterState.Hungup;
        }

        public void Disconnect()
        {
            try
            {
                if (Proxy != null && Proxy.State == CommunicationState.Opened)
                {
                    Trace.WriteLine(string.Format("[{0}]>>Disconnecting LUC ... {1}", DateTime.Now, URLString));
                    Proxy.DisableNotifications();
                    Proxy.Close();
                }
                Proxy = null;
                ActiveState = RemoterState.Hungup;
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>Disconnecting LUC ... {1} throw exception\n{2}", DateTime.Now, URLString, exp.Message));
            }
        }

        #endregion

        private void ProxyChanging(RemoterControlServiceClient oldProxy, RemoterControlServiceClient newProxy)
        {
            if (oldProxy != null)
            {
                oldProxy.InnerDuplexChannel.Closed -= ctx_Closed;
                oldProxy.InnerDuplexChannel.Faulted -= ctx_Closed;
            }
            if (newProxy != null)
            {
                newProxy.InnerDuplexChannel.Closed += ctx_Closed;
                newProxy.InnerDuplexChannel.Faulted += ctx_Closed;
            }

            OnProxyChanging(oldProxy, newProxy);
        }

        protected virtual void OnProxyChanging(RemoterControlServiceClient oldProxy, RemoterControlServiceClient newProxy)
        { 
            
        }

        private void Active()
        {
            this.ActiveState = RemoterState.Activing;

            DaldaRen.Tools.XError err = Connect();

            if (err != DaldaRen.Tools.XError.NoError)
            {
                if (err == DaldaRen.Tools.XError.LUCTypeUnmatch)
                    EnableActive = false;
                this.ActiveState = RemoterState.Hungup;
            }
            else
            {
                try
                {

                    this.ActiveState = RemoterState.Alive;
                    Proxy.EnableNotifications();
                }
                catch (Exception exp)
                {
                    LatestError = TransitExceptionToError(exp);
                    try
                    {
                        Proxy.Abort();
                    }
                    catch
                    { }
                }
            }
        }

        private void Deactive()
        {
            _tmReactive.Change(-1, -1);
            Disconnect();
        }


        private void UpdateByControlUnit(LUCDUXService.ControlUnit cu)
        {
            Parameters = cu.Parameters;
            LocationService = cu.LocationService;
            Gyroscope = cu.Gyroscope;
            ControlBoard = cu.ControlBoard;
            PanTilt = cu.PanTilt;
            Elevation = cu.Elevation;
            Heading = cu.Heading;
            UnitLocation = cu.UnitLocation;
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
            AcqusitionProgress = cu.AcqusitionProgress;
            CurrentScan = cu.CurrentScan;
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
        }

        private LUCItemStatu GetAcquistsionStatu()
        {
            Trace.WriteLine(string.Format("[{0}]>>GetAcquistsionStatu ... ", DateTime.Now));
            LUCItemStatu statu = null;

            if (ActiveState == RemoterState.Alive)
            {
                try
                {
                    statu = Proxy.GetAcquisitionState();
                 }
                catch (Exception exp)
                {
                    LatestError = TransitExceptionToError(exp);
                    Trace.WriteLine(string.Format("[{0}]>>GetAcquistsionStatu ... throw exception\n{1}", DateTime.Now, exp.Message));
                    try
                    {
                        Proxy.Abort();
                    }
                    catch
                    {
                    }
                }
            }
            return statu;
        }

        public bool GetCoaxialCam()
        {
            bool ret = false;
            try
            {
                ret = Proxy.GetCoaxialCam();
            }
            catch (Exception exp)
            {
                LatestError = TransitExceptionToError(exp);
                Trace.WriteLine(string.Format("[{0}]>>GetCoaxialCam ... throw exception\n{1}", DateTime.Now, exp.Message));
                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
            }
            return ret;
        }

        public void ReleaseCoaxialCam()
        {
            try
            {
                Proxy.ReleaseCoaxialCam();
            }
            catch (Exception exp)
            {
                LatestError = TransitExceptionToError(exp);
                Trace.WriteLine(string.Format("[{0}]>>ReleaseCoaxialCam ... throw exception\n{1}", DateTime.Now, exp.Message));
                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
            }
        }
        public void NotifyCoaxialCamFrame(Frame frame)
        {
            if (CoaxialCamFrameReceived != null)
                CoaxialCamFrameReceived(this, new CoaxialCamFrameReceivedEventArgs()
                {
                    Frame = frame
                });
        }

        public float GetCoaxialCamZoomRate()
        {
            float zoomRate = 0;
            try
            {
                zoomRate = Proxy.GetCoaxialCamZoomRate();

            }
            catch (Exception exp)
            {
                LatestError = TransitExceptionToError(exp);
                Trace.WriteLine(string.Format("[{0}]>>GetCoaxialCamZoomRate ... throw exception\n{1}", DateTime.Now, exp.Message));
                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
            }
            return zoomRate;
        }

        public void CoaxialCamZoomTo(float zoomRate)
        {

            try
            {
                Proxy.SetCoaxialCamZoomRate(zoomRate);
            }
            catch (Exception exp)
            {
                LatestError = TransitExceptionToError(exp);
                Trace.WriteLine(string.Format("[{0}]>>CoaxialCamZoomTo ... throw exception\n{1}", DateTime.Now, exp.Message));
                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
            }
        }

        public void NotifyRelayStatesChanged(int relays)
        {
            RelayStates = relays;

            NotifyRelayStatesChanged();
        }

        public void NotifyAcquisitionStatuChanged(DaldaRen.Tools.LUCItemStatu statu, DaldaRen.Tools.OperationParameters operationParams)
        {
            AcquisitionStatu = statu;
            Parameters = operationParams;
            NotifyAcquisitionStatuChanged();
        }

        public void NotifyItemsStatuChanged(DaldaRen.LUCDUXService.ItemsStatuPackage itemsStatu)
        {
            LocationService = itemsStatu.LocationService;
            Gyroscope = itemsStatu.Gyroscope;
            ControlBoard = itemsStatu.ControlBoard;
            PanTilt = itemsStatu.PanTilt;

            NotifyItemsStatuChanged();
        }

        private void NotifyRelayStatesChanged()
        {
            if (RelayStatesChanged != null)
                RelayStatesChanged(this, new EventArgs());
        }

        private void NotifyAcquisitionStatuChanged()
        {
            if (AcquisitonStatuChanged != null)
                AcquisitonStatuChanged(this, new EventArgs());
        }

        private void NotifyItemsStatuChanged()
        {
            if (ItemsStatuChanged != null)
                ItemsStatuChanged(this, new EventArgs());
        }

        private void NotifyActiveStatuChanged(RemoterState state)
        {
            if (ActiveStatuChanged != null)
                ActiveStatuChanged(this, new ActiveStateChangedEventArgs()
                {
                    State = state,
                });
        }

        public DaldaRen.Tools.XError StartAcquire(DaldaRen.Tools.OperationParameters param)
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->StartAcquired(...)", DateTime.Now));
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                err = Proxy.StartAcquire(param);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }

            return err;
        }

        public DaldaRen.Tools.XError StopAcquire()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->StopAcquire", DateTime.Now));

            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                Proxy.StopAcquire();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }

            return err;

        }

        public void PantiltGoUp()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->PantiltGoUp", DateTime.Now));
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                Proxy.PantiltGoUp();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }
        }

        public void PantiltGoDown()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->PantiltGoDown", DateTime.Now));
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                Proxy.PantiltGoDown();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }
        }

        public void PantiltGoLeft()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->PantiltGoLeft", DateTime.Now));
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                Proxy.PantiltGoLeft();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }
        }

        public void PantiltGoRight()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->PantiltGoRight", DateTime.Now));
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                Proxy.PantiltGoRight();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }
        }
        public void RotateTo(double heading, double pitch)
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->RotateTo", DateTime.Now));
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                Proxy.RotateTo((float)heading, (float)pitch);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }
        }

        public void SetHeading(double heading)
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->SetHeading", DateTime.Now));
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                Proxy.SetHeading((float)heading);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }
        }

        public float GetFakeHeadingOnInit()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->GetFakeHeadingOnInit", DateTime.Now));

            float fakeH = float.NaN; 
            try
            {
                fakeH = Proxy.GetFakeHeadingOnInit();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));
                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
            }
            return fakeH;
        }

        public bool SetFakeHeadingOnInit(float fakeHeading)
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->GetFakeHeadingOnInit", DateTime.Now));
            bool suc = false;
            try
            {
                Proxy.SetFakeHeadingOnInit(fakeHeading);
                suc = true;
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));
                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
            }
            return suc;
        }

        public void SetPitch(double pitch)
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->SetPitch", DateTime.Now));
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                Proxy.SetPitch((float)pitch);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));
                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }
        }

        public void StopPantilt()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->StopPantilt", DateTime.Now));
            DaldaRen.Tools.XError err = DaldaRen.Tools.XError.NoError;
            try
            {
                Proxy.StopPantilt();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                err = LatestError;
            }
        }

        public DaldaRen.Tools.OperationParameters GetOperationParameters()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->GetOperationParameters", DateTime.Now));
            DaldaRen.Tools.OperationParameters param = null;
            try
            {
                param = Proxy.GetOperationParameters();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
            }
            return param;
        }

        public bool IsEnvCamEnabled()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->IsEnvCamEnabled", DateTime.Now));
            bool isEnable = false;
            try
            {
                isEnable = Proxy.IsEnvCamEnabled();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));
                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
            }
            return isEnable;
        }

        public LUCDUXService.EnvCamConfiguration GetEnvCamConfiguration()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->GetEnvCamConfiguration", DateTime.Now));
            LUCDUXService.EnvCamConfiguration cfg = null;
            try
            {
                cfg = Proxy.GetEnvSettings();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
            }
            return cfg;
        }

        public bool SetEnvCamConfiguration(LUCDUXService.EnvCamConfiguration cfg)
        {
            bool ret = true;
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient->SetEnvCamConfiguration", DateTime.Now));
            try
            {
                Proxy.SetEnvSettings(cfg);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(string.Format("[{0}]>>exception\n{1}", DateTime.Now, exp.Message));

                try
                {
                    Proxy.Abort();
                }
                catch
                {
                }
                LatestError = TransitExceptionToError(exp);
                ret = false;
            }
            return ret;
        }


        protected DaldaRen.Tools.XError TransitExceptionToError(Exception exp)
        {
            DaldaRen.Tools.XError err;

            if (exp is System.TimeoutException || exp is System.ServiceModel.CommunicationException)
                err = XError.ConnectTimeout;
            else
                err = XError.Unknown;
            return err;
        }

        #endregion
               

        #region IDisposable Members

        public void Dispose()
        {
            Trace.WriteLine(string.Format("[{0}]>>LUCDUXClient is disposing", DateTime.Now));
            OnDisposing();
            EnableActive = false;
            OnDisposed();
        }

        #endregion

        public virtual void OnDisposing() 
        { 
        }

        public virtual void OnDisposed() 
        
        {
        }
    }
}
