using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DaldaRen.Tools;
using DSP;
using PMTracer;
using Xunit;

namespace PMTracerRemoter.Tests
{
    public class DataLoaderTests
    {
        static readonly DateTime T0 = new DateTime(2026, 12, 24, 12, 0, 0);

        static (DataLoader loader, List<NotifyCaculatedDataEventArgs> results) Loaded(params LidarRawData[] records)
        {
            var loader = DataLoaderBuilder.Build();
            loader.AlgrithmParams = AlgrithmParams.Default;
            loader.ExtinctionCoefficientMethod = ExtMethod.FV_Slope;
            loader.ParticulateMatterMethod = PMMethod.KG;
            var results = new List<NotifyCaculatedDataEventArgs>();
            loader.CaculatedDataLoaded += (s, e) => { lock (results) results.Add(e); };
            loader.BeginLoadingRawData();
            foreach (var r in records) loader.AddRawData(r);
            loader.EndLoadingRawData();
            return (loader, results);
        }

        [Fact]
        public void RawDataComesBackAsTheComputedProfiles()
        {
            var raw = RawDataBuilder.Build(T0);
            var (loader, results) = Loaded(raw);

            loader.LoadCaculatedDataAsync(Algrithm.Visibility | Algrithm.Sum, new DateTimeRange { Min = T0, Max = T0 }).Wait();

            var expected = ProcessResult.Create(raw.ChA.Length);
            DataProcesser.C0(ExtMethod.FV_Slope, PMMethod.KG, raw.ChA, raw.ChB, raw.Resolution, raw.Frequency, raw.Energy, raw.Altitude,
                raw.Pitch, raw.Temperature, raw.AtomPressure, raw.Humidity, AlgrithmParams.Default, ref expected);
            Assert.Equal(new[] { Algrithm.Sum, Algrithm.Visibility }, results.Select(r => r.Algrithm).OrderBy(a => a).ToArray());
            var visibility = results.Single(r => r.Algrithm == Algrithm.Visibility);
            Assert.Equal(T0, visibility.AccquiredAt);
            Assert.Equal(expected.Visibility, visibility.Data.ToFloatArray());
            Assert.Equal(expected.CHAPR2[500] + expected.CHBPR2[500], results.Single(r => r.Algrithm == Algrithm.Sum).Data.ToFloatArray()[500]);
        }

        [Fact]
        public void OnlyRecordsWithinTheRangeEndsIncludedAreComputed()
        {
            var (loader, results) = Loaded(RawDataBuilder.Build(T0.AddSeconds(-1), 1000), RawDataBuilder.Build(T0, 1000),
                RawDataBuilder.Build(T0.AddSeconds(10), 1000), RawDataBuilder.Build(T0.AddSeconds(11), 1000));

            loader.LoadCaculatedDataAsync(Algrithm.Visibility, new DateTimeRange { Min = T0, Max = T0.AddSeconds(10) }).Wait();

            Assert.Equal(new[] { T0, T0.AddSeconds(10) }, results.Select(r => r.AccquiredAt).OrderBy(t => t).ToArray());
        }

        [Fact]
        public void ClearDataBeforeDropsOnlyOlderRecords()
        {
            var (loader, results) = Loaded(RawDataBuilder.Build(T0.AddSeconds(-1), 1000), RawDataBuilder.Build(T0, 1000));

            loader.ClearDataBefore(T0);
            loader.LoadCaculatedDataAsync(Algrithm.Visibility, new DateTimeRange { Min = DateTime.MinValue, Max = DateTime.MaxValue }).Wait();
            Assert.Equal(T0, results.Single().AccquiredAt);

            loader.ClearData();
            results.Clear();
            loader.LoadCaculatedDataAsync(Algrithm.Visibility, new DateTimeRange { Min = DateTime.MinValue, Max = DateTime.MaxValue }).Wait();
            Assert.Empty(results);
        }

        [Fact]
        public void LoadsAskedAtOnceRunOneAfterAnother()
        {
            var (loader, _) = Loaded(RawDataBuilder.Build(T0), RawDataBuilder.Build(T0.AddSeconds(1)));
            var events = new List<string>();
            loader.LoadingCaculatedDataBegin += (s, e) => { lock (events) events.Add("begin"); };
            loader.CaculatedDataLoaded += (s, e) => { lock (events) events.Add(e.AccquiredAt.Second.ToString()); Thread.Sleep(100); };
            loader.LoadingCaculatedDataEnd += (s, e) => { lock (events) events.Add("end"); };
            var range = new DateTimeRange { Min = T0, Max = T0.AddSeconds(1) };

            Task.WaitAll(loader.LoadCaculatedDataAsync(Algrithm.Visibility, range), loader.LoadCaculatedDataAsync(Algrithm.Visibility, range));

            Assert.Equal(new[] { "begin", "0", "1", "end", "begin", "0", "1", "end" }, events);
        }
    }
}
