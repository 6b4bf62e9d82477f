using System;
using DaldaRen.Tools;

namespace PMTracerRemoter.Tests
{
    /// <summary>
    /// Raw records as the lidar sends them: a constant background plus a clear-air return that
    /// falls off with range squared and with the given extinction (per metre).
    /// </summary>
    static class RawDataBuilder
    {
        public static LidarRawData Build(DateTime acquiredAt, int bins = 2000, float resolution = 15, double extinction = 0.0002)
        {
            var chA = new int[bins];
            var chB = new int[bins];
            for (int i = 0; i < bins; i++)
            {
                double r = (i + 1) * resolution;
                double signal = 2e9 * Math.Exp(-2 * extinction * r) / (r * r);
                chA[i] = 100 + (int)signal;
                chB[i] = 100 + (int)(signal / 10);
            }
            return new LidarRawData
            {
                AcquiredAt = acquiredAt,
                ChA = chA,
                ChB = chB,
                Resolution = resolution,
                Frequency = 2500,
                Energy = 10,
                Temperature = 15,
                AtomPressure = 1013,
                Humidity = 50,
            };
        }
    }
}
