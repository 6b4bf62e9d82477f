using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DaldaRen.Tools;
using DSP;

namespace PMTracer
{
    public static class DataLoaderBuilder
    {
        public static DataLoader Build()
        {
            return new DataLoader();
        }
    }

    /// <summary>
    /// Holds the raw records of one unit in acquisition order and computes the requested
    /// algorithms from them through DSP.DataProcesser.
    /// </summary>
    public class DataLoader
    {
        private readonly List<LidarRawData> _rawDatas = new List<LidarRawData>();
        private int _loadedCount;
        private readonly object _loadLock = new object();

        public event EventHandler DownloadingDataBegin;
        public event EventHandler<ProgressChangedEventArgs> DownLoadingRawDataProgressChanged;
        public event EventHandler DownloadingDataEnd;
        public event EventHandler LoadingCaculatedDataBegin;
        public event EventHandler<NotifyCaculatedDataEventArgs> CaculatedDataLoaded;
        public event EventHandler LoadingCaculatedDataEnd;

        public bool Dignostic { get; set; }
        public Guid UnitID { get; set; }
        public AlgrithmParams AlgrithmParams { get; set; }
        public PMMethod ParticulateMatterMethod { get; set; }
        public ExtMethod ExtinctionCoefficientMethod { get; set; }

        public void ClearData()
        {
            lock (_rawDatas) _rawDatas.Clear();
        }

        public void ClearDataBefore(DateTime dt)
        {
            lock (_rawDatas) _rawDatas.RemoveAll(r => r.AcquiredAt < dt);
        }

        public void BeginLoadingRawData()
        {
            _loadedCount = 0;
            DownloadingDataBegin?.Invoke(this, EventArgs.Empty);
        }

        public void AddRawData(LidarRawData rawData)
        {
            lock (_rawDatas) _rawDatas.Add(rawData);
            DownLoadingRawDataProgressChanged?.Invoke(this, new ProgressChangedEventArgs { Progress = ++_loadedCount });
        }

        public void EndLoadingRawData()
        {
            DownloadingDataEnd?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Computes every record acquired within the range, ends included, and raises one
        /// CaculatedDataLoaded per record and requested algorithm that DataProcesser yields,
        /// between one LoadingCaculatedDataBegin and End; a load starts after the previous ends.
        /// </summary>
        public Task LoadCaculatedDataAsync(Algrithm algrithm, DateTimeRange range)
        {
            LidarRawData[] records;
            lock (_rawDatas) records = _rawDatas.Where(r => r.AcquiredAt >= range.Min && r.AcquiredAt <= range.Max).ToArray();
            var param = AlgrithmParams;
            var extMethod = ExtinctionCoefficientMethod;
            var pmMethod = ParticulateMatterMethod;
            var dignostic = Dignostic;
            return Task.Run(() =>
            {
                // One load at a time: every view of this loader takes every load's events, so two
                // loads at once would put each record into each view twice.
                lock (_loadLock)
                {
                    LoadingCaculatedDataBegin?.Invoke(this, EventArgs.Empty);
                    try
                    {
                        foreach (var raw in records)
                        {
                            if (param == null || raw.ChA == null) break;
                            var result = ProcessResult.Create(raw.ChA.Length, dignostic);
                            DataProcesser.C0(extMethod, pmMethod, raw.ChA, raw.ChB, raw.Resolution, raw.Frequency, raw.Energy, raw.Altitude,
                                raw.Pitch, raw.Temperature, raw.AtomPressure, raw.Humidity, param, ref result, dignostic);
                            foreach (Algrithm item in Enum.GetValues(typeof(Algrithm)))
                            {
                                var data = (item & algrithm) == item ? SelectResult(item, result) : null;
                                if (data != null)
                                    CaculatedDataLoaded?.Invoke(this, new NotifyCaculatedDataEventArgs
                                    {
                                        Algrithm = item,
                                        AccquiredAt = raw.AcquiredAt,
                                        Data = data.ToBinary(),
                                        Pitch = raw.Pitch,
                                        Heading = raw.Heading,
                                        Resolution = raw.Resolution,
                                    });
                            }
                        }
                    }
                    finally
                    {
                        LoadingCaculatedDataEnd?.Invoke(this, EventArgs.Empty);
                    }
                }
            });
        }

        /// <summary>
        /// The profile of one algorithm in a DataProcesser result; null where DataProcesser has none.
        /// </summary>
        private static float[] SelectResult(Algrithm algrithm, ProcessResult result)
        {
            switch (algrithm)
            {
                case Algrithm.Sum: return result.CHAPR2.Zip(result.CHBPR2, (a, b) => a + b).ToArray();
                case Algrithm.SignalIntensity: return result.LnPr2;
                case Algrithm.ExtinctionCoefficient:
                case Algrithm.AerosolExtinctionCoefficient: return result.ExtAerosol;
                case Algrithm.Visibility: return result.Visibility;
                case Algrithm.DepolarizationRatio:
                case Algrithm.HorizontalPolarizationRatio: return result.DPR;
                case Algrithm.TotalBackscatteringCoef: return result.BackScattering;
                case Algrithm.ParticulateMassConcentrationME: return result.PM10;
                case Algrithm.AODRatio: return new[] { result.AOD };
                default: return null;
            }
        }
    }
}
