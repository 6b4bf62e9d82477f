using DaldaRen.LUCDUXService;
using DaldaRen.Tools;
using System;
using System.ServiceModel;

namespace PMTracerRemoter
{
    /// <summary>
    /// The link to one lidar (over the LAN or through the cloud). Remoter talks to the device only
    /// through it, and the endpoint reports back to its Consumer.
    /// </summary>
    public abstract class IRemoterEndPoint
    {
        public Remoter Consumer { get; set; }

        /// <summary>
        /// A link that cannot be made or broke is a wire failure, a timeout is its own error, and
        /// anything else is unknown.
        /// </summary>
        protected XError TransitExceptionToError(Exception ex)
        {
            if (ex is TimeoutException)
                return XError.ConnectTimeout;
            if (ex is CommunicationException || ex is ObjectDisposedException || ex is System.Net.Sockets.SocketException)
                return XError.WireConnectFailure;
            return XError.Unknown;
        }

        public abstract void BeginQueryData(DateTime dtFrom, DateTime dtTo);
        public abstract LidarRawData GetNextData();
        public abstract void StartAcquisitionAsync();
        public abstract void StopAcquisitionAsync();
        public abstract void ActivingAsync();
        public abstract void Deactive();
        public abstract LidarMode? SetLidarMode(LidarMode mode);
        public abstract void RotateTo(double heading, double pitch);
        public abstract void SetHeading(double heading);
        public abstract void SetPitch(double pitch);
        public abstract float GetFakeHeadingOnInit();
        public abstract bool SetFakeHeadingOnInit(float fakeHeading);
        public abstract bool BeginPantiltSelfCheck();
        public abstract bool UploadAlgrithmParams(AlgrithmParams param);
        public abstract bool IsEnvCamEnabled();
        public abstract bool GetCoaxialCam();
        public abstract EnvCamConfiguration GetEnvCamConfiguration();
        public abstract bool SetEnvCamConfiguration(EnvCamConfiguration cfg);
        public abstract void ReleaseCoaxialCam();
        public abstract float GetCoaxialCamZoomRate();
        public abstract void CoaxialCamZoomTo(float zoomRate);
    }
}
