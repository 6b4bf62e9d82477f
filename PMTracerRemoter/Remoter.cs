/*
 * Holds a single shared view of one remote lidar unit. It exposes the unit's identity, connection
 * state, component statuses and telemetry as bindable properties that raise PropertyChanged only
 * when a value differs, and it passes device commands to the attached IRemoterEndPoint. While the
 * unit is connected and polling is on, a one-shot timer runs a poll: it drops old samples, fetches
 * newer records from the endpoint into both RawDatas and the DataLoader, and then schedules the
 * next poll. The _isAutoAcquiring flag and the reLoadRequest event are shared between the property
 * setters and the poll, and setting the event makes a fetch in progress stop early. Init must
 * succeed before polling can run, because it creates the loader and the timer; Instance calls it
 * automatically.
 */
using System;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using DaldaRen.Tools;
using PMTracer;
using Microsoft.Research.DynamicDataDisplay.DataSources;

namespace PMTracerRemoter
{
    /// <summary>
    /// Bindable model of one remote unit, used through the lazily created Instance. Incoming
    /// records flow from EndPoint.GetNextData into RawDatas for display and into the DataLoader for
    /// processing.
    /// </summary>
    public class Remoter : System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Defaults to true, so the first change to Connected starts polling without any other
        /// call.
        /// </summary>
        private bool _isAutoRefresh = true;
        /// <summary>
        /// Turning this on calls StartQueryRTData, which does nothing if polling is already
        /// running. Turning it off while connected sets reLoadRequest so a running QueryData loop
        /// leaves at its next check, waits one second, stops the timer and then clears the event.
        /// This setter raises no PropertyChanged.
        /// </summary>
        public bool IsAutoRefresh
        {
            get { return _isAutoRefresh; }
            set
            {
                if (_isAutoRefresh != value)
                {
                    _isAutoRefresh = value;
                    if (_isAutoRefresh)
                    {
                        StartQueryRTData();
                    }
                    else
                    {
                        if (ConnectingState == RemoterState.Connected)
                        {
                            reLoadRequest.Set();                                                        
                            // A fixed pause on the caller's thread that gives a running fetch loop
                            // time to see the event. It does not wait on the loop itself.
                            System.Threading.Thread.Sleep(1000);
                            StopQueryRTData();
                            // The event has to be cleared after stopping. While it stays set,
                            // every later QueryData would break out before reading a single
                            // record.
                            reLoadRequest.Reset();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Length of the rolling data window in hours, because the poll uses AddHours(-TimeSpan).
        /// The default of 24 keeps the last day of data.
        /// </summary>
        private double _timeSpan = 24;
        /// <summary>
        /// Values of zero or less are ignored. When connected, a new value interrupts any fetch in
        /// progress, clears both RawDatas and the loader, and restarts polling so the window is
        /// reloaded from scratch. For example, changing 24 to 6 at 12:00 makes the next poll fetch
        /// from 06:00 onward.
        /// </summary>
        public double TimeSpan
        {
            get { return _timeSpan; }
            set
            {
                if (_timeSpan != value)
                {
                    if (value > 0)
                    {
                        _timeSpan = value;
                        NotifyPropertyChanged("TimeSpan");

                        if (ConnectingState == RemoterState.Connected)
                        {
                            // stop DataLoading
                            reLoadRequest.Set();
                            System.Threading.Thread.Sleep(1000);
                            StopQueryRTData();
                            reLoadRequest.Reset();

                            // Both stores are cleared together so they stay in step. An empty
                            // RawDatas makes the next poll start from the window start rather than
                            // from a last sample.
                            RawDatas.Collection.Clear();
                            _dataLoader.ClearData();

                            // StartQueryRTData sets _isAutoAcquiring again, because
                            // StopQueryRTData just cleared it, and fires the timer at once.
                            StartQueryRTData();
                        }
                    }
                    else
                        value = TimeSpan;
                }
            }
        }

        private RemoterState _connectingState = RemoterState.Disconnected;
        private PMTCloudConnectingStates _cloudConnectingState = PMTCloudConnectingStates.Idle;
        private bool _enableActive = false;
        private LUCItemStatu _acquisitionStatu = null;
        private Guid _id;
        private string _pmtName;
        private string _address;
        private string _firmwareVersion;
        private OperationParameters _detectParameters;
        private AlgrithmParams _algrithmParams;
        private IRemoterEndPoint _endPoint;
        private PMTracer.DataLoader _dataLoader;
        private DateTime _rtStartupTime;
        /// <summary>
        /// Samples for display. The poll treats them as ordered oldest first: it trims from the
        /// front and resumes fetching from the last item.
        /// </summary>
        private ObservableDataSource<LidarRawData> _rawDatas = new ObservableDataSource<LidarRawData>();
        /// <summary>
        /// One-shot timer that drives polling. Each poll schedules the next one only after its own
        /// work is done, instead of using a fixed period.
        /// </summary>
        private System.Threading.Timer _tmrForRTData;
        /// <summary>
        /// True while polling is on. StartQueryRTData sets it, StopQueryRTData clears it, and the
        /// timer callback does nothing while it is false.
        /// </summary>
        private bool _isAutoAcquiring = false;
        private Scan _currentScan;
        private GeoLocation _unitLocation;             
        private float _heading;
        private float _elevation;
        private float _laserEnergy;
        private float _energyFactor = 1;
        private bool _useFactorForEnergy;
        private float _frequency;
        private float _insideTemperature;
        private float _insideHumidity;
        private float _envTemperature;
        private float _envHumidity;
        private float _atomPressure;
        private float _dewPoint;
        private float _windSpeed;
        private float _windDirection;
        private float _rainRate;
        private int _relayStates;
        private int _laserWarnnings;
        private int _laserAge;
        private int _maxLaserAge;
        private float _laserLDTemp;
        private float _laserCrystalTemp;
        private float _laserShellTemp;
        private float _devicePowerConsumption;
        private int _acquisitionProgress;
        private float _storageUsed;
        private float _storageTotalSpace;
        private float[] _avaliableDetectResolutions;
        private bool _enableAtomSensor = false;
        private bool _enableRemoteCam = false;
        private bool _enableEnvCam = false;
        private LidarMode _lidarMode = LidarMode.Local;
        private XError _latestError = XError.NoError;
        
        /// <summary>
        /// The four component statuses start as non-null Unknown objects, so their setters can
        /// always compare Statu against the current value.
        /// </summary>
        private LUCItemStatu _locationService = new LUCItemStatu() { Statu = ItemStatu.Unknown };
        private LUCItemStatu _gyroscope = new LUCItemStatu() { Statu = ItemStatu.Unknown };
        private LUCItemStatu _controlBoard = new LUCItemStatu() { Statu = ItemStatu.Unknown };
        private LUCItemStatu _panTilt = new LUCItemStatu() { Statu = ItemStatu.Unknown };

        /// <summary>
        /// Starts unset. While set, QueryData stops reading records at its next loop check.
        /// </summary>
        private System.Threading.ManualResetEvent reLoadRequest = new ManualResetEvent(false);

        public event System.EventHandler<ConnectingStateChangedEventArgs> ConnectingStateChanged;
        public event System.EventHandler<PMTCloudConnectingStateChangedEventArgs> PMTCloudConnectingStateChanged;
        public event System.EventHandler<AcquisitionStatuChangedEventArgs> AcquisitonStatuChanged;
        public event EventHandler<StartAcquireFinishedEventArgs> StartAcquireFinished;
        public event EventHandler StopAcquireFinished;
        public event EventHandler<DaldaRen.CoaxialCamFrameReceivedEventArgs> CoaxialCamFrameReceived;
        public event EventHandler<DetectParametersChangedEventArgs> DetectParametersChanged;
        private static Remoter _instance = null;
        /// <summary>
        /// Created on the first get. If Init fails, the new object is disposed and null is
        /// returned, so the next get tries again.
        /// </summary>
        public static Remoter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Remoter();
                    if (!_instance.Init())
                    {
                        _instance.Dispose();
                        _instance = null;
                    }
                }

                return _instance;
            }
        }

        
        /// <summary>
        /// Replacing the endpoint detaches the old one by clearing its Consumer and attaches the
        /// new one to this object.
        /// </summary>
        public IRemoterEndPoint EndPoint
        {
            get { return this._endPoint; }
            set
            {
                if (this._endPoint != value)
                {
                    var tempEndPoint = this._endPoint;

                    this._endPoint = value;
                    this.OnEndPointChanged(tempEndPoint, this._endPoint);                    
                }
            }
        }
        public ObservableDataSource<LidarRawData> RawDatas
        {
            get { return _rawDatas; }
        }
        public PMTracer.DataLoader DataLoader
        {
            get { return _dataLoader; }
        }
        /// <summary>
        /// Returns false and leaves the timer uncreated when the builder returns no loader. Loader
        /// options come from the application settings before any data is loaded.
        /// </summary>
        public bool Init()
        {
            var ret = false;
            this._dataLoader = PMTracer.DataLoaderBuilder.Build();
            if (_dataLoader != null)
            {
                _dataLoader.Dignostic = PMTracerRemoter.Properties.Settings.Default.Dignostic;
                _dataLoader.ExtinctionCoefficientMethod = (ExtMethod)PMTracerRemoter.Properties.Settings.Default.DefaultExtMethod;
                ret = true;
                // A Timer built with only a callback does not start. StartQueryRTData starts it
                // through Change.
                _tmrForRTData = new Timer(new TimerCallback(this.OnQueryRTDataTimer));                
            }
            return ret;
        }
        /// <summary>
        /// Switching this on or off forwards ActivingAsync or Deactive to the endpoint, and does
        /// nothing if no endpoint is attached. PropertyChanged is raised after that call returns.
        /// </summary>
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
                    NotifyPropertyChanged("EnableActive");
                }
            }
        }
        /// <summary>
        /// A new ID clears the loaded data before the loader's UnitID is updated, so records from
        /// the previous unit are not mixed with the new one.
        /// </summary>
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    var tempId = _id;
                    _id = value;                    
                    NotifyPropertyChanged("ID");

                    this.OnIDChanged(tempId, _id);
                }
            }
        }
        public string PMTName
        {
            get
            {
                return _pmtName;
            }
            set
            {
                if (_pmtName != value)
                {
                    _pmtName = value;
                    NotifyPropertyChanged("PMTName");
                }
            }
        }
        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                if (_address != value)
                {
                    _address = value;
                    NotifyPropertyChanged("Address");
                }
            }
        }
        public string FirmwareVersion
        {
            get
            {
                return _firmwareVersion;
            }
            set
            {
                if (_firmwareVersion != value)
                {
                    _firmwareVersion = value;
                    NotifyPropertyChanged("FirmwareVersion");
                }
            }
        }
        
        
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
                    _lidarMode = value;
                    NotifyPropertyChanged("LidarMode");
                }
            }
        }
        /// <summary>
        /// PropertyChanged is raised first. OnConnectingStateChanged then starts or stops polling
        /// and raises ConnectingStateChanged.
        /// </summary>
        public RemoterState ConnectingState
        {
            get
            {
                return _connectingState;
            }
            set
            {
                if (_connectingState != value)
                {
                    var tempOld = _connectingState;
                    _connectingState = value;
                    NotifyPropertyChanged("ConnectingState");
                    this.OnConnectingStateChanged(tempOld, value);
                }
            }
        }
        public PMTCloudConnectingStates CloudConnectingState
        {
            get
            {
                return _cloudConnectingState;
            }
            set
            {
                if (_cloudConnectingState != value)
                {
                    var oldState = _cloudConnectingState;
                    _cloudConnectingState = value;
                    NotifyPropertyChanged("CloudConnectingState");
                    this.NotifyPMTCloudConnectingStateChanged(oldState, value);
                }
            }
        }
        /// <summary>
        /// Raises both PropertyChanged and DetectParametersChanged. The poll reads DetectMode and
        /// Duration from this object, so it has to be set before polling runs.
        /// </summary>
        public OperationParameters DetectParameters
        {
            get
            {
                return _detectParameters;
            }
            set
            {
                if (_detectParameters != value)
                {
                    _detectParameters = value;
                    NotifyPropertyChanged("DetectParameters");
                    if (DetectParametersChanged != null)
                        DetectParametersChanged(this, new DetectParametersChangedEventArgs() { DetectParameters = value });
                }
            }
        }
        /// <summary>
        /// Each new value is also handed to the DataLoader, so later processing uses it.
        /// </summary>
        public AlgrithmParams AlgrithmParams
        {
            get
            {
                return _algrithmParams;
            }
            set
            {
                if (_algrithmParams != value)
                {
                    var oldValue = _algrithmParams;
                    _algrithmParams = value;
                    NotifyPropertyChanged("AlgrithmParams");
                    this.OnAlgrithmParamsChanged(oldValue, _algrithmParams);
                }
            }
        }
        /// <summary>
        /// When both the old and new values are non-null, only a different Statu replaces the
        /// object and raises events. With the same Statu and a different Error, the Error is copied
        /// into the existing object without any notification. For example, NotReady with one error
        /// followed by NotReady with another changes only Error. If either value is null, the
        /// reference is replaced and events are raised when the references differ.
        /// </summary>
        public LUCItemStatu AcquisitionStatu
        {
            get { return _acquisitionStatu; }
            set
            {
                if (_acquisitionStatu != null && value != null)
                {
                    if (_acquisitionStatu.Statu != value.Statu)
                    {
                        var old = _acquisitionStatu;
                        _acquisitionStatu = value;
                        NotifyPropertyChanged("AcquisitionStatu");
                        NotifyAcquisitionStatuChanged(old, value);
                    }
                    else if (_acquisitionStatu.Error != value.Error)
                        _acquisitionStatu.Error = value.Error;
                }
                else if (_acquisitionStatu != value)
                {
                    var old = _acquisitionStatu;
                    _acquisitionStatu = value;
                    NotifyPropertyChanged("AcquisitionStatu");
                    NotifyAcquisitionStatuChanged(old, value);
                }
            }
        }
        /// <summary>
        /// A null value is ignored, so this never becomes null. A different Statu replaces the
        /// object and notifies; the same Statu only copies Error into the current object without
        /// notification.
        /// </summary>
        public LUCItemStatu LocationService
        {
            get
            {
                return _locationService;
            }
            set
            {
                if (_locationService != null && value != null)
                {
                    if (_locationService.Statu != value.Statu)
                    {
                        _locationService = value;
                        NotifyPropertyChanged("LocationService");
                    }
                    else
                        _locationService.Error = value.Error;
                }
            }
        }
        /// <summary>
        /// Same handling as LocationService: a new Statu replaces the object and notifies, the same
        /// Statu only copies Error, and a null value is ignored.
        /// </summary>
        public LUCItemStatu Gyroscope
        {
            get
            {
                return _gyroscope;
            }
            set
            {
                if (_locationService != null && value != null)
                {
                    if (_gyroscope.Statu != value.Statu)
                    {
                        _gyroscope = value;
                        NotifyPropertyChanged("Gyroscope");
                    }
                    else
                        _gyroscope.Error = value.Error;
                }
            }
        }
        /// <summary>
        /// Same handling as the other component statuses: a new Statu replaces the object and
        /// raises PropertyChanged; otherwise only Error is copied.
        /// </summary>
        public LUCItemStatu ControlBoard
        {
            get
            {
                return _controlBoard;
            }
            set
            {
                if (_locationService != null && value != null)
                {
                    if (_controlBoard.Statu != value.Statu)
                    {
                        _controlBoard = value;
                        NotifyPropertyChanged("ControlBoard");
                    }
                    else
                        _controlBoard.Error = value.Error;
                }
            }
        }
        /// <summary>
        /// Same handling as the other component statuses: a new Statu replaces the object and
        /// notifies; otherwise only Error is copied.
        /// </summary>
        public LUCItemStatu PanTilt
        {
            get
            {
                return _panTilt;
            }
            set
            {
                if (_locationService != null && value != null)
                {
                    if (_panTilt.Statu != value.Statu)
                    {
                        _panTilt = value;
                        NotifyPropertyChanged("PanTilt");
                    }
                    else
                        _panTilt.Error = value.Error;
                }
            }
        }
        /// <summary>
        /// In TempVelocity and Volume modes, its StartAt is the earliest time the poll keeps. With
        /// no scan set, those modes fetch nothing.
        /// </summary>
        public Scan CurrentScan
        {
            get { return _currentScan; }
            set
            {
                if (_currentScan != value)
                {
                    _currentScan = value;
                    NotifyPropertyChanged("CurrentScan");
                }
            }
        }

        public XError LatestError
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
                    NotifyPropertyChanged("LatestError");
                }
            }
        }
        public GeoLocation UnitLocation
        {
            get { return _unitLocation; }
            set
            {
                if (_unitLocation != value)
                {
                    _unitLocation = value;
                    NotifyPropertyChanged("UnitLocation");
                }
            }
        }
        /// <summary>
        /// The telemetry properties from here on store the value and raise PropertyChanged only
        /// when it differs. Single values are compared exactly.
        /// </summary>
        public Single Heading
        {
            get { return _heading; }
            set
            {
                if (_heading != value)
                {
                    _heading = value;
                    NotifyPropertyChanged("Heading");
                }
            }
        }
        public Single Elevation
        {
            get { return _elevation; }
            set {
                if (_elevation != value)
                {
                    _elevation = value;
                    NotifyPropertyChanged("Elevation");
                }
            }
        }
        public Single LaserEnergy
        {
            get { return _laserEnergy; }
            set {
                if (_laserEnergy != value)
                {
                    _laserEnergy = value;
                    NotifyPropertyChanged("LaserEnergy");
                }
            }
        }
        public bool UseFactorForEnergy
        {
            get { return _useFactorForEnergy; }
            set {
                if(_useFactorForEnergy != value)
                {
                    _useFactorForEnergy = value;
                    NotifyPropertyChanged("UseFactorForEnergy");
                }
            }
        }
        public Single EnergyFactor
        {
            get { return _energyFactor; }
            set
            {
                if (_energyFactor != value)
                {
                    _energyFactor = value;
                    NotifyPropertyChanged("EnergyFactor");
                }
            }
        }
        public Single Frequency
        {
            get { return _frequency; }
            set {
                if (_frequency != value)
                {
                    _frequency = value;
                    NotifyPropertyChanged("Frequency");
                }
            }
        }
        public Single InsideTemperature
        {
            get { return _insideTemperature; }
            set {
                if (_insideTemperature != value)
                {
                    _insideTemperature = value;
                    NotifyPropertyChanged("InsideTemperature");
                }
            }
        }
        public Single InsideHumidity
        {
            get { return _insideHumidity; }
            set {
                if (_insideHumidity != value)
                {
                    _insideHumidity = value;
                    NotifyPropertyChanged("InsideHumidity");
                }
            }
        }
        public Single EnvTemperature
        {
            get { return _envTemperature; }
            set {
                if (_envTemperature != value)
                {
                    _envTemperature = value;
                    NotifyPropertyChanged("EnvTemperature");
                }
            }
        }
        public Single EnvHumidity
        {
            get { return _envHumidity; }
            set {
                if (_envHumidity != value)
                {
                    _envHumidity = value;
                    NotifyPropertyChanged("EnvHumidity");
                }
            }
        }
        public Single AtomPressure
        {
            get { return _atomPressure; }
            set {
                if (_atomPressure != value)
                {
                    _atomPressure = value;
                    NotifyPropertyChanged("AtomPressure");
                }
            }
        }
        public Single DewPoint
        {
            get { return _dewPoint; }
            set {
                if (_dewPoint != value)
                {
                    _dewPoint = value;
                    NotifyPropertyChanged("DewPoint");
                }
            }
        }
        public Single WindSpeed
        {
            get { return _windSpeed; }
            set {
                if (_windSpeed != value)
                {
                    _windSpeed = value;
                    NotifyPropertyChanged("WindSpeed");
                }
            }
        }
        public Single WindDirection
        {
            get { return _windDirection; }
            set {
                if (_windDirection != value)
                {
                    _windDirection = value;
                    NotifyPropertyChanged("WindDirection");
                }
            }
        }
        public Single RainRate
        {
            get { return _rainRate; }
            set {
                if (_rainRate != value)
                {
                    _rainRate = value;
                    NotifyPropertyChanged("RainRate");
                }
            }
        }
        public int RelayStates
        {
            get { return _relayStates; }
            set {
                if (_relayStates != value)
                {
                    _relayStates = value;
                    NotifyPropertyChanged("RelayStates");
                }
            }
        }
        public int LaserWarnnings
        {
            get { return _laserWarnnings; }
            set {
                if (_laserWarnnings != value)
                {
                    _laserWarnnings = value;
                    NotifyPropertyChanged("LaserWarnnings");
                }
            }
        }
        public Int32 LaserAge
        {
            get { return _laserAge; }
            set {
                if (_laserAge != value)
                {
                    _laserAge = value;
                    NotifyPropertyChanged("LaserAge");
                }
            }
        }
        public Int32 MaxLaserAge
        {
            get { return _maxLaserAge; }
            set {
                if (_maxLaserAge != value)
                {
                    _maxLaserAge = value;
                    NotifyPropertyChanged("MaxLaserAge");
                }
            }
        }
        public Single LaserLDTemperature
        {
            get { return _laserLDTemp; }
            set {
                if (_laserLDTemp != value)
                {
                    _laserLDTemp = value;
                    NotifyPropertyChanged("LaserLDTemperature");
                }
            }
        }
        public Single LaserCrystalTemperature
        {
            get { return _laserCrystalTemp; }
            set {
                if (_laserCrystalTemp != value)
                {
                    _laserCrystalTemp = value;
                    NotifyPropertyChanged("LaserCrystalTemperature");
                }
            }
        }
        public Single LaserShellTemperature
        {
            get { return _laserShellTemp; }
            set {
                if (_laserShellTemp != value)
                {
                    _laserShellTemp = value;
                    NotifyPropertyChanged("LaserShellTemperature");
                }
            }
        }
        public Single DevicePowerConsumption
        {
            get { return _devicePowerConsumption; }
            set {
                if (_devicePowerConsumption != value)
                {
                    _devicePowerConsumption = value;
                    NotifyPropertyChanged("DevicePowerConsumption");
                }
            }
        }
        public Int32 AcquisitionProgress
        {
            get { return _acquisitionProgress; }
            set {
                if (_acquisitionProgress != value)
                {
                    _acquisitionProgress = value;
                    NotifyPropertyChanged("AcquisitionProgress");
                }
            }
        }
        public Single StorageUsed
        {
            get { return _storageUsed; }
            set {
                if (_storageUsed != value)
                {
                    _storageUsed = value;
                    NotifyPropertyChanged("StorageUsed");
                }
            }
        }
        public Single StorageTotalSpace
        {
            get { return _storageTotalSpace; }
            set {
                if (_storageTotalSpace != value)
                {
                    _storageTotalSpace = value;
                    NotifyPropertyChanged("StorageTotalSpace");
                }
            }
        }
        /// <summary>
        /// The array is compared by reference, so changing its items in place raises no
        /// notification.
        /// </summary>
        public Single[] AvaliableDetectResolutions
        {
            get { return _avaliableDetectResolutions; }
            set {
                if (_avaliableDetectResolutions != value)
                {
                    _avaliableDetectResolutions = value;
                    NotifyPropertyChanged("AvaliableDetectResolutions");
                }
            }
        }
        
        
        public bool EnableAtomSensor
        {
            get
            {
                return _enableAtomSensor;
            }
            set
            {
                if (_enableAtomSensor != value)
                {
                    _enableAtomSensor = value;
                    NotifyPropertyChanged("EnableAtomSensor");
                }
            }
        }
        public bool EnableRemoteCam
        {
            get
            {
                return _enableRemoteCam;
            }
            set
            {
                if (_enableRemoteCam != value)
                {
                    _enableRemoteCam = value;
                    NotifyPropertyChanged("EnableRemoteCam");
                }
            }
        }
        public bool EnableEnvCam
        {
            get
            {
                return _enableEnvCam;
            }
            set
            {
                if (_enableEnvCam != value)
                {
                    _enableEnvCam = value;
                    NotifyPropertyChanged("EnableEnvCam");
                }
            }
        }
        /// <summary>
        /// Does nothing when no endpoint is attached. The same holds for Deactive below.
        /// </summary>
        private void ActivingAsync()
        {
            if (EndPoint != null)
                EndPoint.ActivingAsync();
        }
        private void Deactive()
        {
            if (EndPoint != null)
                EndPoint.Deactive();
        }
        /// <summary>
        /// Setting Consumer routes the endpoint's callbacks to this object. Clearing it on the old
        /// endpoint stops callbacks from the replaced one.
        /// </summary>
        private void OnEndPointChanged(IRemoterEndPoint oldEndPoint, IRemoterEndPoint newEndPoint)
        {
            if (oldEndPoint != null)
                oldEndPoint.Consumer = null;
            if (newEndPoint != null)
                newEndPoint.Consumer = this;
        }
        /// <summary>
        /// Data is cleared before UnitID changes, so the loader never holds records from the old
        /// unit under the new ID.
        /// </summary>
        private void OnIDChanged(Guid oldID, Guid newID)
        {
            this._dataLoader.ClearData();
            RawDatas.Collection.Clear();            
            this._dataLoader.UnitID = newID;
        }
        private void OnAlgrithmParamsChanged(AlgrithmParams oldParam, AlgrithmParams newParam)
        {
            this._dataLoader.AlgrithmParams = newParam;
        }

        /// <summary>
        /// Connected starts polling while auto refresh is on. Disconnected and Connecting force the acquisition status to
        /// NotReady and stop polling. Other states change nothing here. Listeners are notified
        /// after polling has been started or stopped.
        /// </summary>
        private void OnConnectingStateChanged(RemoterState oldState, RemoterState newState)
        {
            switch(newState)
            {
                case RemoterState.Connected:
                    if (IsAutoRefresh)
                        StartQueryRTData();
                    break;
                case RemoterState.Disconnected:
                case RemoterState.Connecting:
                    // Set through the property so that AcquisitonStatuChanged listeners see the
                    // drop to NotReady.
                    AcquisitionStatu = new LUCItemStatu() { Statu = ItemStatu.NotReady, Error = XError.NoError };
                    StopQueryRTData();
                    break;
            }
            this.NotifyConnectingStateChanged(oldState, newState);
        }

        /// <summary>
        /// These methods pass straight through to EndPoint. Calling one while EndPoint is null
        /// throws a NullReferenceException.
        /// </summary>
        public LidarMode? SetLidarMode(LidarMode mode)
        {
            return this.EndPoint.SetLidarMode(mode);
        }
        public void StartAcquisitionAsync()
        {
            this.EndPoint.StartAcquisitionAsync();
        }
        public void StopAcquisitionAsync()
        {
            this.EndPoint.StopAcquisitionAsync();
        }
        public void RotateTo(double heading, double pitch)
        {
            this.EndPoint.RotateTo(heading, pitch);
        }
        public void SetHeading(double heading)
        {
            this.EndPoint.SetHeading(heading);
        }
        public void SetPitch(double pitch)
        {
            this.EndPoint.SetPitch(pitch);
        }
        public float GetFakeHeadingOnInit()
        {
            return this.EndPoint.GetFakeHeadingOnInit();
        }
        public bool SetFakeHeadingOnInit(float fakeHeading)
        {
            return this.EndPoint.SetFakeHeadingOnInit(fakeHeading);
        }
        public bool BeginPantiltSelfCheck()
        {
            return this.EndPoint.BeginPantiltSelfCheck();
        }
        public bool UploadAlgrithmParams(AlgrithmParams param)
        {
            return this.EndPoint.UploadAlgrithmParams(param);
        }
        public bool IsEnvCamEnabled()
        {
            return this.EndPoint.IsEnvCamEnabled();
        }
        public bool GetCoaxialCam()
        {
            return this.EndPoint.GetCoaxialCam();
        }
        public DaldaRen.LUCDUXService.EnvCamConfiguration GetEnvCamConfiguration()
        {
            return this.EndPoint.GetEnvCamConfiguration();
        }
        public bool SetEnvCamConfiguration(DaldaRen.LUCDUXService.EnvCamConfiguration cfg)
        {
            return this.EndPoint.SetEnvCamConfiguration(cfg);
        }
        public void ReleaseCoaxialCam()
        {
            this.EndPoint.ReleaseCoaxialCam();
        }
        public float GetCoaxialCamZoomRate()
        {
            return this.EndPoint.GetCoaxialCamZoomRate();
        }
        public void CoaxialCamZoomTo(float zoomRate)
        {
            this.EndPoint.CoaxialCamZoomTo(zoomRate);
        }

        /// <summary>
        /// Public event raisers, so code outside the class can fire these events on this object.
        /// Each one does nothing when no handler is attached.
        /// </summary>
        public void NotifyStopAcquireFinished()
        {
            if (StopAcquireFinished != null)
                StopAcquireFinished(this, new EventArgs());
        }
        public void NotifyStartAcquireFinished(XError result)
        {
            if (StartAcquireFinished != null)
                StartAcquireFinished(this, new StartAcquireFinishedEventArgs() { Result = result });
        }
        public void NotifyCoaxialCamFrameReceived(DaldaRen.LUCDUXService.Frame frame)
        {
            if (CoaxialCamFrameReceived != null)
                CoaxialCamFrameReceived(this, new DaldaRen.CoaxialCamFrameReceivedEventArgs() { Frame = frame });
        }        
        /// <summary>
        /// The guard keeps a second call from restarting the timer while polling is on. Change(0,
        /// Infinite) runs the callback once, immediately, on a thread-pool thread.
        /// </summary>
        private void StartQueryRTData()
        {
            if (!_isAutoAcquiring)
            {
                _isAutoAcquiring = true;
                _rtStartupTime = DateTime.Now;
                _tmrForRTData.Change(0, Timeout.Infinite);
            }
        }        
        /// <summary>
        /// Clears the flag before stopping the timer, so a callback already queued returns without
        /// fetching.
        /// </summary>
        private void StopQueryRTData()
        {
            _isAutoAcquiring = false;
            StopRTDataTimer();
        }

        /// <summary>
        /// Waits the larger of 30 seconds and Duration seconds before the next poll. For example, a
        /// Duration of 10 gives 30 000 ms, and a Duration of 60 gives 60 000 ms.
        /// </summary>
        private void StartRTDataTimer()
        {
            if(DetectParameters.Duration < 30)
                _tmrForRTData.Change(30000, Timeout.Infinite);
            else
                _tmrForRTData.Change(DetectParameters.Duration * 1000, Timeout.Infinite);
        }
        private void StopRTDataTimer()
        {
            _tmrForRTData.Change(Timeout.Infinite, Timeout.Infinite);
        }
        /// <summary>
        /// Has the shape of an EventHandler. It schedules the next poll only while polling is still
        /// on.
        /// </summary>
        private void DataQueryEndForRTDataQuery(object sender, EventArgs e)
        {
            if (this._isAutoAcquiring)
            {
                StartRTDataTimer();
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread. SuspendUpdate and ResumeUpdate bracket the trimming and
        /// appending, so the data source holds back its change notifications until the batch is
        /// done.
        /// </summary>
        private void OnQueryRTDataTimer(Object state)
        {
            if (_isAutoAcquiring)
            {
                RawDatas.SuspendUpdate();

                // In scan modes, only data from the current scan is kept. Without a CurrentScan
                // nothing is trimmed or fetched, but the next poll is still scheduled.
                if (DetectParameters.DetectMode == DetectMode.TempVelocity
                    || DetectParameters.DetectMode == DetectMode.Volume)
                {
                    if (CurrentScan != null)
                    {
                        // Trimming from the front relies on RawDatas being in time order. The
                        // loader is trimmed to the same cutoff just below.
                        while (RawDatas.Collection.Count != 0 && RawDatas.Collection[0].AcquiredAt < CurrentScan.StartAt)
                            RawDatas.Collection.RemoveAt(0);
                        _dataLoader.ClearDataBefore(CurrentScan.StartAt);
                        if (RawDatas.Collection.Count == 0)
                            QueryData(CurrentScan.StartAt, DateTime.Now);
                        else
                            QueryData(RawDatas.Collection.Last().AcquiredAt, DateTime.Now);                   
                    }
                }
                else
                {
                    // Rolling window ending now. For example, with TimeSpan 24 at 12:00, samples
                    // older than 12:00 of the previous day are dropped.
                    var dtFrom = DateTime.Now.AddHours(-TimeSpan);
                    while (RawDatas.Collection.Count != 0 && RawDatas.Collection[0].AcquiredAt < dtFrom)
                        RawDatas.Collection.RemoveAt(0);
                    _dataLoader.ClearDataBefore(dtFrom);
                    // Resumes from the newest sample held. QueryData adds one second to the start,
                    // so a last sample at 10:00:00 leads to a fetch from 10:00:01, which keeps
                    // that sample from being added again.
                    QueryData(RawDatas.Collection.Count == 0 ? dtFrom : RawDatas.Collection.Last().AcquiredAt, DateTime.Now);
                }               

                RawDatas.ResumeUpdate();

                // Runs even when the fetch failed, because QueryData catches its own exceptions.
                StartRTDataTimer();
            }
        }

        /// <summary>
        /// Opens a loading batch on the DataLoader, then pulls records from the endpoint until
        /// GetNextData returns null or reLoadRequest is set. Each record goes into both RawDatas
        /// and the loader. The request starts one second after dtFrom.
        /// </summary>
        private void QueryData(DateTime dtFrom, DateTime dtTo)
        {
            _dataLoader.BeginLoadingRawData();
            try
            {                
                EndPoint.BeginQueryData(dtFrom.AddSeconds(1), dtTo);
                LidarRawData rawData = null;
                while (true)
                {
                    // WaitOne(0) only tests the event and returns at once. This is the point where
                    // setters that set reLoadRequest can stop a long fetch.
                    if (reLoadRequest.WaitOne(0))
                        break;

                    rawData = EndPoint.GetNextData();
                    if (rawData == null)
                        break;

                    _rawDatas.Collection.Add(rawData);
                    _dataLoader.AddRawData(rawData);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the endpoint is traced and swallowed. Records already added
                // are kept, and EndLoadingRawData below still runs.
                Trace.WriteLine(ex);
            }
            _dataLoader.EndLoadingRawData();
        }
        
        /// <summary>
        /// The three raisers below fire on the calling thread and do nothing when no handler is
        /// attached.
        /// </summary>
        private void NotifyConnectingStateChanged(RemoterState oldState, RemoterState newState)
        {
            if (this.ConnectingStateChanged != null)
                this.ConnectingStateChanged(this, new ConnectingStateChangedEventArgs() { OldState = oldState, NewState = newState });
        }
        private void NotifyPMTCloudConnectingStateChanged(PMTCloudConnectingStates oldState, PMTCloudConnectingStates newState)
        {
            if (this.PMTCloudConnectingStateChanged != null)
                this.PMTCloudConnectingStateChanged(this, new PMTCloudConnectingStateChangedEventArgs() { OldState = oldState, NewState = newState });
        }
        private void NotifyAcquisitionStatuChanged(LUCItemStatu oldStatu, LUCItemStatu newStatu)
        {
            if (this.AcquisitonStatuChanged != null)
                this.AcquisitonStatuChanged(this, new AcquisitionStatuChangedEventArgs() { OldStatu = oldStatu, NewStatu = newStatu });
        }

        /// <summary>
        /// Notify INotifyPropertyChanged Consumer
        /// </summary>        
        protected void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Deactivates the endpoint, if one is attached, and releases the polling timer.
        /// </summary>
        public void Dispose()
        {
            // Detaches the endpoint's active state first, then stops and releases the timer before
            // closing the event that QueryData reads.
            Deactive();
            if (_tmrForRTData != null)
                _tmrForRTData.Dispose();
            reLoadRequest.Close();
        }
    }

    /// <summary>
    /// Carries both the replaced status object and the new one.
    /// </summary>
    public class AcquisitionStatuChangedEventArgs : EventArgs
    {
        public LUCItemStatu OldStatu { get; set; }
        public LUCItemStatu NewStatu { get; set; }
    }
    public class DetectParametersChangedEventArgs : EventArgs
    {        
        public OperationParameters DetectParameters { get; set; }
    }
    /// <summary>
    /// Carries the state before and after a connection change.
    /// </summary>
    public class ConnectingStateChangedEventArgs : EventArgs
    {
        public RemoterState NewState { get; set; }
        public RemoterState OldState { get; set; }
    }
    /// <summary>
    /// Pairs a scan with one raw data record.
    /// </summary>
    public class RuntimeDataQueryRespondEventArgs : EventArgs
    {
        public Scan Scan { get; set; }
        public LidarRawData Data { get; set; }
    }
    public class StartAcquireFinishedEventArgs : EventArgs
    {
        public XError Result { get; set; }
    }
    /// <summary>
    /// Carries the cloud connection state before and after a change.
    /// </summary>
    public class PMTCloudConnectingStateChangedEventArgs : EventArgs
    {
        public PMTCloudConnectingStates OldState { get; set; }
        public PMTCloudConnectingStates NewState { get; set; }
    }
}
