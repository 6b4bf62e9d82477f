using System;

namespace DaldaRen.Tools
{
    /// <summary>
    /// Link state of a remoter. The parts name the same states differently; names of one state
    /// share its value, so what one part sets is what another reads.
    /// </summary>
    public enum RemoterState
    {
        Disconnected = 0,
        Unconnected = Disconnected,
        Offline = Disconnected,
        None = Disconnected,
        NoRemoter = Disconnected,
        Hungup = Disconnected,
        Disabled = Disconnected,
        Connecting = 1,
        Activing = Connecting,
        Connected = 2,
        Idle = Connected,
        OnLine = Connected,
        Online = Connected,
        Alive = Connected,
        LocalizeRemoter = Connected,
        RUNNING = 3,
    }

    public enum PMTCloudConnectingStates
    {
        Idle,
        Connecting,
        Ok,
        AccessDenied,
        ServerNotReachable,
        PMTDevNotExists,
        PMTOffLine,
        PMTOnLine,
        PMTConnecting,
    }

    public enum XError
    {
        NoError = 0,
        Success = NoError,
        Succeed = NoError,
        LUCDUX_SUCCESS = NoError,
        Unknown,
        WireConnectFailure,
        ConnectTimeout,
        LUCTypeUnmatch,
        LUCDUX_INVALID_OPERATION,
        LUCDUX_INVALID_URL,
        LUCDUX_NOT_CONNECT_SERVICE,
    }

    public enum ItemStatu
    {
        Unknown,
        NotReady,
        Idle,
        Nomarl = Idle,
        Waiting,
        Running,
        Working = Running,
    }

    public enum LidarMode
    {
        Local,
        Normal,
        OnBoard,
    }

    /// <summary>
    /// Detect mode. PointMode, FixedMode share Fix; RobinMode, LidarScanMode, TempVelocity share
    /// Scan; Volume shares Tilt; SailingMode shares Sailing. The others belong to one part alone.
    /// </summary>
    public enum DetectMode
    {
        Fix = 0,
        FixedMode = Fix,
        PointMode = Fix,
        Scan = 1,
        LidarScanMode = Scan,
        RobinMode = Scan,
        Tilt = 2,
        Sailing = 3,
        SailingMode = Sailing,
        TempVelocity = Scan,
        Volume = Tilt,
        RosaMode = 6,
        PMTScanMode = 7,
        LostTrack = 8,
        StepScan = 9,
        Tracking = 10,
    }

    public enum GraphProjection
    {
        None,
    }

    public enum ExtMethod
    {
        FV_Slope,
        FV_FarEndIteration,
        FV_MovingSlope,
    }

    public enum PMMethod
    {
        KG,
        WEIDUANJIANG,
    }

    public enum MapSource
    {
        Baidu,
        Tianditu,
        Google,
    }

    public enum MapStyle
    {
        Bing_Hybrid,
        Image,
        Notation,
    }
}
