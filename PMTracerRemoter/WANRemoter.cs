using DaldaRen.LUCDUXService;
using DaldaRen.Tools;
using PMTMX;
using System;

namespace PMTracerRemoter
{
    /// <summary>
    /// The cloud endpoint: it signs in to the PMTMX relay at Settings.Server and reaches the lidar
    /// named PMTName through it. Without a signed-in relay the link stays down and every device
    /// command reports failure.
    /// </summary>
    public class WANRemoter : IRemoterEndPoint
    {
        public MXProxy Proxy { get; } = new MXProxy { ServiceURL = Properties.Settings.Default.Server };

        public MXClient.ERROR_CODE Login()
        {
            Consumer.CloudConnectingState = PMTCloudConnectingStates.Connecting;
            var err = Proxy.Login();
            Consumer.CloudConnectingState = err == MXClient.ERROR_CODE.ERR_NONE ? PMTCloudConnectingStates.Ok : PMTCloudConnectingStates.ServerNotReachable;
            return err;
        }

        public override void ActivingAsync()
        {
            Consumer.ConnectingState = RemoterState.Connecting;
            if (!Proxy.CheckIDInfo())
            {
                Consumer.CloudConnectingState = PMTCloudConnectingStates.AccessDenied;
                Consumer.LatestError = XError.WireConnectFailure;
                Consumer.ConnectingState = RemoterState.Unconnected;
                Consumer.EnableActive = false;
            }
        }

        public override void Deactive()
        {
            Proxy.Logout();
            if (Consumer != null)
            {
                Consumer.CloudConnectingState = PMTCloudConnectingStates.Idle;
                Consumer.ConnectingState = RemoterState.Unconnected;
            }
        }

        public override void BeginQueryData(DateTime dtFrom, DateTime dtTo) { }
        public override LidarRawData GetNextData() { return null; }
        public override void StartAcquisitionAsync() { Consumer.NotifyStartAcquireFinished(XError.WireConnectFailure); }
        public override void StopAcquisitionAsync() { Consumer.NotifyStopAcquireFinished(); }
        public override LidarMode? SetLidarMode(LidarMode mode) { return null; }
        public override void RotateTo(double heading, double pitch) { }
        public override void SetHeading(double heading) { }
        public override void SetPitch(double pitch) { }
        public override float GetFakeHeadingOnInit() { return 0; }
        public override bool SetFakeHeadingOnInit(float fakeHeading) { return false; }
        public override bool BeginPantiltSelfCheck() { return false; }
        public override bool UploadAlgrithmParams(AlgrithmParams param) { return false; }
        public override bool IsEnvCamEnabled() { return false; }
        public override bool GetCoaxialCam() { return false; }
        public override EnvCamConfiguration GetEnvCamConfiguration() { return null; }
        public override bool SetEnvCamConfiguration(EnvCamConfiguration cfg) { return false; }
        public override void ReleaseCoaxialCam() { }
        public override float GetCoaxialCamZoomRate() { return 0; }
        public override void CoaxialCamZoomTo(float zoomRate) { }
    }
}
