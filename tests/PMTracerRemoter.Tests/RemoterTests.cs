using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DaldaRen.LUCDUXService;
using DaldaRen.Tools;
using PMTMX;
using PMTracer;
using Xunit;

namespace PMTracerRemoter.Tests
{
    /// <summary>
    /// Remoter is one instance for the whole program, so its tests run one after another here.
    /// </summary>
    public class RemoterTests
    {
        /// <summary>
        /// An endpoint that hands out the records it holds, as a lidar answers a data query.
        /// </summary>
        class RecordsEndPoint : IRemoterEndPoint
        {
            private readonly LidarRawData[] _records;
            private Queue<LidarRawData> _pending = new Queue<LidarRawData>();

            public RecordsEndPoint(LidarRawData[] records) { _records = records; }
            public int Queries { get; private set; }

            public override void BeginQueryData(DateTime dtFrom, DateTime dtTo)
            {
                Queries++;
                _pending = new Queue<LidarRawData>(_records.Where(r => r.AcquiredAt >= dtFrom && r.AcquiredAt <= dtTo));
            }

            public override LidarRawData GetNextData() { return _pending.Count == 0 ? null : _pending.Dequeue(); }
            public override void StartAcquisitionAsync() { throw new NotSupportedException(); }
            public override void StopAcquisitionAsync() { throw new NotSupportedException(); }
            public override void ActivingAsync() { }
            public override void Deactive() { }
            public override LidarMode? SetLidarMode(LidarMode mode) { throw new NotSupportedException(); }
            public override void RotateTo(double heading, double pitch) { throw new NotSupportedException(); }
            public override void SetHeading(double heading) { throw new NotSupportedException(); }
            public override void SetPitch(double pitch) { throw new NotSupportedException(); }
            public override float GetFakeHeadingOnInit() { throw new NotSupportedException(); }
            public override bool SetFakeHeadingOnInit(float fakeHeading) { throw new NotSupportedException(); }
            public override bool BeginPantiltSelfCheck() { throw new NotSupportedException(); }
            public override bool UploadAlgrithmParams(AlgrithmParams param) { throw new NotSupportedException(); }
            public override bool IsEnvCamEnabled() { throw new NotSupportedException(); }
            public override bool GetCoaxialCam() { throw new NotSupportedException(); }
            public override EnvCamConfiguration GetEnvCamConfiguration() { throw new NotSupportedException(); }
            public override bool SetEnvCamConfiguration(EnvCamConfiguration cfg) { throw new NotSupportedException(); }
            public override void ReleaseCoaxialCam() { throw new NotSupportedException(); }
            public override float GetCoaxialCamZoomRate() { throw new NotSupportedException(); }
            public override void CoaxialCamZoomTo(float zoomRate) { throw new NotSupportedException(); }
        }

        static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(50);
            return condition();
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void LiveDataPolledOnConnectComesBackComputedAndPollingStopsOnDisconnect()
        {
            var now = DateTime.Now;
            var records = new[] { RawDataBuilder.Build(now.AddMinutes(-2), 1000), RawDataBuilder.Build(now.AddMinutes(-1), 1000) };
            var remoter = Remoter.Instance;
            var endPoint = new RecordsEndPoint(records);
            remoter.AlgrithmParams = AlgrithmParams.Default;
            remoter.DetectParameters = new OperationParameters { DetectMode = DetectMode.Fix, Duration = 60 };
            remoter.EndPoint = endPoint;
            var results = new List<NotifyCaculatedDataEventArgs>();
            EventHandler<NotifyCaculatedDataEventArgs> collect = (s, e) => { lock (results) results.Add(e); };
            remoter.DataLoader.CaculatedDataLoaded += collect;
            try
            {
                remoter.ConnectingState = RemoterState.Connected;
                Assert.True(WaitFor(() => remoter.RawDatas.Collection.Count == 2));

                remoter.DataLoader.LoadCaculatedDataAsync(Algrithm.Visibility, new DateTimeRange { Min = now.AddHours(-1), Max = now }).Wait();
                Assert.Equal(records.Select(r => r.AcquiredAt), results.Select(r => r.AccquiredAt).OrderBy(t => t));
                Assert.All(results, r => Assert.Equal(1000, r.Data.ToFloatArray().Length));

                remoter.ConnectingState = RemoterState.Unconnected;
                Assert.Equal(ItemStatu.NotReady, remoter.AcquisitionStatu.Statu);
                Assert.Equal(1, endPoint.Queries);
            }
            finally
            {
                remoter.DataLoader.CaculatedDataLoaded -= collect;
                remoter.ConnectingState = RemoterState.Unconnected;
                remoter.EndPoint = null;
                remoter.RawDatas.Collection.Clear();
                remoter.DataLoader.ClearData();
            }
        }

        [Fact]
        public void ScanModeKeepsJustTheCurrentScansRecords()
        {
            var now = DateTime.Now;
            var records = new[] { RawDataBuilder.Build(now.AddHours(-2), 100), RawDataBuilder.Build(now.AddMinutes(-30), 100), RawDataBuilder.Build(now.AddMinutes(-10), 100) };
            var remoter = Remoter.Instance;
            remoter.AlgrithmParams = AlgrithmParams.Default;
            remoter.DetectParameters = new OperationParameters { DetectMode = DetectMode.Scan, Duration = 60 };
            remoter.CurrentScan = new Scan { StartAt = now.AddHours(-1) };
            remoter.EndPoint = new RecordsEndPoint(records);
            try
            {
                remoter.ConnectingState = RemoterState.Connected;
                Assert.True(WaitFor(() => remoter.RawDatas.Collection.LastOrDefault() == records[2]));
                Assert.Equal(records.Skip(1), remoter.RawDatas.Collection);
            }
            finally
            {
                remoter.ConnectingState = RemoterState.Unconnected;
                remoter.EndPoint = null;
                remoter.CurrentScan = null;
                remoter.RawDatas.Collection.Clear();
                remoter.DataLoader.ClearData();
            }
        }

        [Fact]
        public void LanConnectToAnAbsentTerminalOrAnInvalidAddressEndsTheActivation()
        {
            int port = FreePort();
            var remoter = Remoter.Instance;
            var states = new List<RemoterState>();
            EventHandler<ConnectingStateChangedEventArgs> record = (s, e) => { lock (states) states.Add(e.NewState); };
            remoter.ConnectingStateChanged += record;
            try
            {
                remoter.LatestError = XError.NoError;
                remoter.Address = "localhost:" + port;
                remoter.EndPoint = new LANRemoter();
                remoter.EnableActive = true;
                Assert.True(WaitFor(() => !remoter.EnableActive));
                Assert.Equal(XError.WireConnectFailure, remoter.LatestError);
                Assert.Equal(RemoterState.Unconnected, remoter.ConnectingState);
                Assert.DoesNotContain(RemoterState.Connected, states);

                remoter.Address = "localhost:port";
                remoter.EnableActive = true;
                Assert.True(WaitFor(() => !remoter.EnableActive));
                Assert.Equal(XError.LUCDUX_INVALID_URL, remoter.LatestError);
            }
            finally
            {
                remoter.ConnectingStateChanged -= record;
                remoter.EnableActive = false;
                remoter.EndPoint = null;
            }
        }

        [Fact]
        public void LanConnectToTheTerminalTakesOverTheUnitAndComputesItsRecords()
        {
            var file = System.IO.Path.GetTempFileName();
            Serializer.ToXMLFile(new[] { RawDataBuilder.Build(DateTime.MinValue, 1000), RawDataBuilder.Build(DateTime.MinValue, 1000, extinction: 0.001) }, file);
            var terminal = new LidarTerminal.Terminal(file, null);
            int port = FreePort();
            var remoter = Remoter.Instance;
            using (var host = terminal.Open(port))
            {
                try
                {
                    remoter.Address = "localhost:" + port;
                    remoter.EndPoint = new LANRemoter();
                    remoter.EnableActive = true;
                    Assert.True(WaitFor(() => remoter.ConnectingState == RemoterState.Connected));
                    Assert.Equal(terminal.ID, remoter.ID);
                    Assert.Equal(AlgrithmParams.Default.ZMax, remoter.AlgrithmParams.ZMax);

                    remoter.DetectParameters.Duration = 1;
                    remoter.StartAcquisitionAsync();
                    Assert.True(WaitFor(() => remoter.AcquisitionStatu.Statu == ItemStatu.Running));
                    Thread.Sleep(2500);
                    remoter.TimeSpan = 1;
                    Assert.True(WaitFor(() => remoter.RawDatas.Collection.Count >= 2));

                    var results = new List<NotifyCaculatedDataEventArgs>();
                    EventHandler<NotifyCaculatedDataEventArgs> collect = (s, e) => { lock (results) results.Add(e); };
                    remoter.DataLoader.CaculatedDataLoaded += collect;
                    remoter.DataLoader.LoadCaculatedDataAsync(Algrithm.Sum, new DateTimeRange { Min = DateTime.Now.AddHours(-1), Max = DateTime.Now }).Wait();
                    remoter.DataLoader.CaculatedDataLoaded -= collect;
                    Assert.Equal(remoter.RawDatas.Collection.Take(2).Select(r => r.AcquiredAt), results.Select(r => r.AccquiredAt).OrderBy(t => t).Take(2));
                    Assert.NotEqual(results[0].Data.ToFloatArray(), results[1].Data.ToFloatArray());

                    remoter.StopAcquisitionAsync();
                    Assert.True(WaitFor(() => remoter.AcquisitionStatu.Statu == ItemStatu.Idle));
                }
                finally
                {
                    remoter.EnableActive = false;
                    remoter.EndPoint = null;
                    remoter.TimeSpan = 24;
                    remoter.RawDatas.Collection.Clear();
                    remoter.DataLoader.ClearData();
                    System.IO.File.Delete(file);
                }
            }
        }

        [Fact]
        public void CloudConnectEndsAtTheRelaysRefusal()
        {
            var remoter = Remoter.Instance;
            var wan = new WANRemoter();
            remoter.EndPoint = wan;
            try
            {
                Assert.NotEqual(MXClient.ERROR_CODE.ERR_NONE, wan.Login());
                Assert.Equal(PMTCloudConnectingStates.ServerNotReachable, remoter.CloudConnectingState);

                remoter.EnableActive = true;
                Assert.False(remoter.EnableActive);
                Assert.Equal(PMTCloudConnectingStates.Idle, remoter.CloudConnectingState);
                Assert.Equal(RemoterState.Unconnected, remoter.ConnectingState);
            }
            finally
            {
                remoter.EndPoint = null;
            }
        }
    }
}
