// Stand-in for the lidar's terminal, a device that cannot be had here. It hosts DCTUServices with
// the operations that the program's LANRemoter calls, keeps what they set and reports it back. It
// has no laser: while acquiring, every Duration seconds it takes the next record of a file of raw
// records (an array of LidarRawData in XML, starting over at its end), stamps it with the time and
// its heading and pitch, and keeps it for the data queries. It has no cameras.
//
//   LidarTerminal.exe records.xml [port [longitude latitude altitude]]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using DaldaRen.LUCDUXService;
using DaldaRen.Tools;

namespace LidarTerminal
{
    /// <summary>
    /// The server side of DaldaRen's IRemoterControlService: its name gives the same actions, and
    /// only the operations that LANRemoter calls are declared.
    /// </summary>
    [ServiceContract(Name = "IRemoterControlService", SessionMode = SessionMode.Required, CallbackContract = typeof(IRemoterControlServiceCallback))]
    public interface ITerminalService
    {
        [OperationContract] void ConnectLUC();
        [OperationContract] ControlUnit GetCompleteInformation();
        [OperationContract] void EnableNotifications();
        [OperationContract] ItemsStatuPackage GetItemsStatu();
        [OperationContract] RuntimeParamsPackage GetRuntimeParams();
        [OperationContract] LidarMode GetMode();
        [OperationContract] LidarMode SetMode(LidarMode mode);
        [OperationContract] XError StartAcquire(OperationParameters param);
        [OperationContract] void StopAcquire();
        [OperationContract] void BeginQueryLidarData(DateTime dtFrom, DateTime dtTo);
        [OperationContract] LidarRawData ReadNext();
        [OperationContract] void RotateTo(float heading, float pitch);
        [OperationContract] void SetHeading(float heading);
        [OperationContract] void SetPitch(float pitch);
        [OperationContract] float GetFakeHeadingOnInit();
        [OperationContract] void SetFakeHeadingOnInit(float fakeHeading);
        [OperationContract] XError BeginPantiltSelfCheck();
        [OperationContract] AlgrithmParams GetDefaultAlgrithmParameter();
        [OperationContract] bool SetDefaultAlgrithmParameter(AlgrithmParams param);
        [OperationContract] bool IsEnvCamEnabled();
        [OperationContract] EnvCamConfiguration GetEnvSettings();
        [OperationContract] void SetEnvSettings(EnvCamConfiguration settings);
        [OperationContract] bool GetCoaxialCam();
        [OperationContract] void ReleaseCoaxialCam();
        [OperationContract] float GetCoaxialCamZoomRate();
        [OperationContract] void SetCoaxialCamZoomRate(float zoomRate);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Terminal : ITerminalService
    {
        private readonly object _lock = new object();
        private readonly LidarRawData[] _file;
        private readonly GeoLocation _location;
        private readonly List<LidarRawData> _acquired = new List<LidarRawData>();
        private readonly Dictionary<string, Queue<LidarRawData>> _queries = new Dictionary<string, Queue<LidarRawData>>();
        private int _next;
        private LidarRawData _last;
        private Timer _timer;
        private DateTime _lastAt;
        private Scan _scan;
        private LidarMode _mode;
        private float _heading, _pitch, _fakeHeading, _zoomRate;
        private OperationParameters _parameters = new OperationParameters();
        private ItemStatu _statu = ItemStatu.Idle;
        private AlgrithmParams _algrithmParams = AlgrithmParams.Default;
        private EnvCamConfiguration _envSettings = new EnvCamConfiguration();

        public Terminal(string recordsFile, GeoLocation location)
        {
            _file = Serializer.FromXMLFile<LidarRawData[]>(recordsFile);
            _location = location;
        }

        public Guid ID { get; } = Guid.NewGuid();

        /// <summary>
        /// Serves this terminal at net.tcp://localhost:port/DCTUServices with LANRemoter's binding.
        /// </summary>
        public ServiceHost Open(int port)
        {
            var binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = new XmlDictionaryReaderQuotas() };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            var host = new ServiceHost(this);
            host.AddServiceEndpoint(typeof(ITerminalService), binding, string.Format("net.tcp://localhost:{0}/DCTUServices", port));
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            var port = args.Length > 1 ? int.Parse(args[1]) : 8732;
            var location = args.Length > 4 ? new GeoLocation(float.Parse(args[2], CultureInfo.InvariantCulture), float.Parse(args[3], CultureInfo.InvariantCulture), float.Parse(args[4], CultureInfo.InvariantCulture)) : null;
            var terminal = new Terminal(args[0], location);
            terminal.Open(port);
            Console.WriteLine("Lidar terminal {0} at net.tcp://localhost:{1}/DCTUServices, {2} records; Ctrl+C ends it.", terminal.ID, port, terminal._file.Length);
            Thread.Sleep(Timeout.Infinite);
        }

        public void ConnectLUC() { }

        public void EnableNotifications() { }

        public ControlUnit GetCompleteInformation()
        {
            lock (_lock)
            {
                var runtime = GetRuntimeParams();
                var items = GetItemsStatu();
                return new ControlUnit
                {
                    ID = ID,
                    Parameters = _parameters,
                    AcquisitionStatu = new LUCItemStatu { Statu = _statu },
                    AcqusitionProgress = runtime.AcquisitionProgress,
                    CurrentScan = _scan,
                    LocationService = items.LocationService,
                    Gyroscope = items.Gyroscope,
                    ControlBoard = items.ControlBoard,
                    PanTilt = items.PanTilt,
                    Elevation = _pitch,
                    Heading = _heading,
                    UnitLocation = _location,
                    EnvTemperature = runtime.EnvTemperature,
                    EnvHumidity = runtime.EnvHumidity,
                    InsideTemperature = runtime.InsideTemperature,
                    InsideHumidity = runtime.InsideHumidity,
                    LaserEnergy = runtime.LaserEnergy,
                    LaserLDTemperature = runtime.LaserLDTemp,
                    Frequency = runtime.Frequency,
                    AtomPressure = runtime.AtomPressure,
                    AvaliableDetectResolutions = _file.Select(r => r.Resolution).Distinct().ToArray(),
                };
            }
        }

        /// <summary>
        /// The location service is ready only when a location was given; the pan-tilt, gyroscope
        /// and control board are those of the stand-in itself.
        /// </summary>
        public ItemsStatuPackage GetItemsStatu()
        {
            return new ItemsStatuPackage
            {
                LocationService = new LUCItemStatu { Statu = _location != null ? ItemStatu.Idle : ItemStatu.NotReady },
                Gyroscope = new LUCItemStatu { Statu = ItemStatu.Idle },
                ControlBoard = new LUCItemStatu { Statu = ItemStatu.Idle },
                PanTilt = new LUCItemStatu { Statu = ItemStatu.Idle },
            };
        }

        /// <summary>
        /// The conditions are those of the record acquired last; the progress is the part of the
        /// record being acquired, in percent of Duration.
        /// </summary>
        public RuntimeParamsPackage GetRuntimeParams()
        {
            lock (_lock)
            {
                var last = _last ?? new LidarRawData();
                return new RuntimeParamsPackage
                {
                    CurrentScan = _scan,
                    Elevation = _pitch,
                    Heading = _heading,
                    UnitLocation = _location,
                    EnvTemperature = last.Temperature,
                    EnvHumidity = last.Humidity,
                    InsideTemperature = last.InnerTemperature,
                    InsideHumidity = last.InnerHumidity,
                    LaserEnergy = last.Energy,
                    LaserLDTemp = last.LaserTemperature,
                    Frequency = last.Frequency,
                    AtomPressure = last.AtomPressure,
                    AcquisitionProgress = _timer != null && _parameters.Duration > 0 ? Math.Min(100, (int)((DateTime.Now - _lastAt).TotalSeconds * 100 / _parameters.Duration)) : 0,
                };
            }
        }

        public LidarMode GetMode() { return _mode; }

        public LidarMode SetMode(LidarMode mode) { return _mode = mode; }

        /// <summary>
        /// Acquires with the given parameters until StopAcquire; a scan mode starts a new scan.
        /// </summary>
        public XError StartAcquire(OperationParameters param)
        {
            lock (_lock)
            {
                _timer?.Dispose();
                _parameters = param;
                _statu = ItemStatu.Running;
                _lastAt = DateTime.Now;
                _scan = param.DetectMode == DetectMode.Scan || param.DetectMode == DetectMode.Tilt ? new Scan { StartAt = _lastAt, EndAt = _lastAt, Location = _location } : null;
                _timer = new Timer(Acquire, null, param.Duration * 1000, param.Duration * 1000);
            }
            NotifyCaller();
            return XError.NoError;
        }

        public void StopAcquire()
        {
            lock (_lock)
            {
                _timer?.Dispose();
                _timer = null;
                _statu = ItemStatu.Idle;
            }
            NotifyCaller();
        }

        private void NotifyCaller()
        {
            OperationContext.Current.GetCallbackChannel<IRemoterControlServiceCallback>().NotifyAcquisitionStatuChanged(new LUCItemStatu { Statu = _statu }, _parameters);
        }

        private void Acquire(object state)
        {
            lock (_lock)
            {
                var record = _file[_next++ % _file.Length];
                _lastAt = DateTime.Now;
                _last = new LidarRawData
                {
                    AcquiredAt = _lastAt,
                    Heading = _heading,
                    Pitch = _pitch,
                    ChA = record.ChA,
                    ChB = record.ChB,
                    Resolution = record.Resolution,
                    Frequency = record.Frequency,
                    Energy = record.Energy,
                    Altitude = record.Altitude,
                    Temperature = record.Temperature,
                    Humidity = record.Humidity,
                    AtomPressure = record.AtomPressure,
                    InnerTemperature = record.InnerTemperature,
                    InnerHumidity = record.InnerHumidity,
                    LaserTemperature = record.LaserTemperature,
                };
                _acquired.Add(_last);
                if (_scan != null) _scan.EndAt = _lastAt;
            }
        }

        public void BeginQueryLidarData(DateTime dtFrom, DateTime dtTo)
        {
            lock (_lock)
                _queries[OperationContext.Current.SessionId] = new Queue<LidarRawData>(_acquired.Where(r => r.AcquiredAt >= dtFrom && r.AcquiredAt <= dtTo));
        }

        public LidarRawData ReadNext()
        {
            lock (_lock)
            {
                Queue<LidarRawData> query;
                return _queries.TryGetValue(OperationContext.Current.SessionId, out query) && query.Count > 0 ? query.Dequeue() : null;
            }
        }

        public void RotateTo(float heading, float pitch)
        {
            _heading = heading;
            _pitch = pitch;
        }

        public void SetHeading(float heading) { _heading = heading; }

        public void SetPitch(float pitch) { _pitch = pitch; }

        public float GetFakeHeadingOnInit() { return _fakeHeading; }

        public void SetFakeHeadingOnInit(float fakeHeading) { _fakeHeading = fakeHeading; }

        /// <summary>
        /// The stand-in's pan-tilt has no motors, so its self-check ends at once.
        /// </summary>
        public XError BeginPantiltSelfCheck() { return XError.NoError; }

        public AlgrithmParams GetDefaultAlgrithmParameter() { return _algrithmParams; }

        public bool SetDefaultAlgrithmParameter(AlgrithmParams param)
        {
            _algrithmParams = param;
            return true;
        }

        public bool IsEnvCamEnabled() { return false; }

        public EnvCamConfiguration GetEnvSettings() { return _envSettings; }

        public void SetEnvSettings(EnvCamConfiguration settings) { _envSettings = settings; }

        public bool GetCoaxialCam() { return false; }

        public void ReleaseCoaxialCam() { }

        public float GetCoaxialCamZoomRate() { return _zoomRate; }

        public void SetCoaxialCamZoomRate(float zoomRate) { _zoomRate = zoomRate; }
    }
}
