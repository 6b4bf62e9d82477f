using System;
using System.Linq;
using DaldaRen.Tools;
using DSP;
using Xunit;

namespace PMTracerRemoter.Tests
{
    public class DataProcesserTests
    {
        [Fact]
        public void C1_RemovesTheFarEndBackground()
        {
            var a1 = new float[5];
            var b1 = new float[5];
            DataProcesser.C1(new[] { 10, 10, 10, 4, 2 }, new[] { 5, 5, 5, 1, 1 }, 4, 2500, 10, 15, a1, b1,
                out var aNoise, out var bNoise, out var aNoise2, out var bNoise2);

            Assert.Equal(3f, aNoise);
            Assert.Equal(1f, bNoise);
            Assert.Equal(new[] { 7f, 7f, 7f, 1f, -1f }, a1);
            Assert.Equal(new[] { 4f, 4f, 4f, 0f, 0f }, b1);
            Assert.Equal(0.8165f, aNoise2, 4);
            Assert.Equal(0f, bNoise2);
        }

        [Fact]
        public void C3_RangeCorrectsAndTakesTheDepolarizationRatio()
        {
            var aPr = new float[3];
            var bPr = new float[3];
            var dpr = new float[3];
            // 15 m at 1000 shots of energy 1 gives the factor 1000 * 0.1 µs = 100.
            DataProcesser.C3(new[] { 1f, 2f, 0f }, new[] { 1f, 1f, 1f }, 15, 2, 1000, 1, 0.1f, aPr, bPr, dpr);

            Assert.Equal(2.25f, aPr[0], 4);
            Assert.Equal(4.5f, bPr[0], 4);
            Assert.Equal(2.1f, dpr[0], 4);
            Assert.Equal(18f, aPr[1], 3);
            Assert.Equal(1.1f, dpr[1], 4);
            Assert.Equal(0f, dpr[2]);
        }

        [Fact]
        public void C5_SumsTheChannelsAndTakesTheLogarithm()
        {
            const int n = 60;
            var aPr = new float[n];
            var bPr = new float[n];
            for (int i = 0; i < n; i++) { aPr[i] = 2; bPr[i] = 3; }
            var aFinal = new float[n];
            var bFinal = new float[n];
            var total = new float[n];
            var lnPr2 = new float[n];

            DataProcesser.C5(2, aPr, bPr, aFinal, bFinal, total, lnPr2);

            Assert.Equal(8f, total[10]);
            Assert.Equal(2e-6f, aFinal[10], 9);
            Assert.Equal(3e-6f, bFinal[10], 9);
            Assert.Equal(2.0794f, lnPr2[0], 3);
            Assert.Equal(2.0794f, lnPr2[30], 3);
        }

        [Fact]
        public void C7_SplitsExtinctionByDepolarization()
        {
            var dust = new float[1];
            var spherical = new float[1];
            DataProcesser.C7(0.25f, 0.06f, new[] { 1f }, new[] { 0.2f }, dust, spherical);

            Assert.Equal(0.76754f, dust[0], 4);
            Assert.Equal(0.23246f, spherical[0], 4);
        }

        [Fact]
        public void C8_ComputesParticulateMatterByEachMethod()
        {
            var pm10 = new float[1];
            var pm25 = new float[1];
            DataProcesser.C8(PMMethod.KG, 2, 0.5f, 60, new[] { 4f }, pm10, pm25);
            Assert.Equal(4f, pm10[0], 4);
            Assert.Equal(1.3333f, pm25[0], 4);

            DataProcesser.C8(PMMethod.WEIDUANJIANG, 2, 1, 60, new[] { 4f }, pm10, pm25);
            Assert.Equal(4.2f, pm10[0], 4);
            Assert.Equal(2.0667f, pm25[0], 4);
        }

        [Fact]
        public void C9_VisibilityIsKoschmiederOfExtinction()
        {
            var visibility = new float[2];
            DataProcesser.C9(new[] { 3.912f, 0.5f }, visibility);

            Assert.Equal(1f, visibility[0], 5);
            Assert.Equal(7.824f, visibility[1], 4);
        }

        [Theory]
        [InlineData(ExtMethod.FV_Slope)]
        [InlineData(ExtMethod.FV_FarEndIteration)]
        [InlineData(ExtMethod.FV_MovingSlope)]
        public void F_AddsTheMolecularPartAndLeavesAodOutWhenLevel(ExtMethod method)
        {
            const int n = 2000;
            var total = new float[n];
            for (int i = 0; i < n; i++)
                total[i] = 1000 * (float)Math.Exp(-2 * 0.0002 * (i + 1) * 15);
            var ext = new float[n];
            var extTotal = new float[n];
            var cloudbase = new[] { float.NaN, float.NaN, float.NaN, float.NaN };

            DataProcesser.F(method, total, 15, 12000, 15, 1013, 0, 0, 50, cloudbase, out var aod, ext, extTotal, new float[5], true);

            // Level at sea level, 15 °C and 1013 hPa the molecular extinction is 0.013711 /km.
            Assert.Equal(0.013711f, extTotal[100] - ext[100], 5);
            Assert.True(float.IsNaN(aod));
        }

        /// <summary>
        /// Range-corrected signal of a level path at sea level, 15 °C and 1013 hPa: molecular
        /// extinction 0.013711 /km plus a constant aerosol extinction (per metre) of lidar ratio 50.
        /// </summary>
        static float[] LevelSignal(int n, double aerosol)
        {
            const double molecular = 0.000013711;
            var total = new float[n];
            for (int i = 0; i < n; i++)
                total[i] = (float)(1e6 * (molecular * 3 / (8 * Math.PI) + aerosol / 50) * Math.Exp(-2 * (molecular + aerosol) * (i + 1) * 15));
            return total;
        }

        [Fact]
        public void MovingSlopeRetrievesTheAerosolExtinctionTowardTheLidar()
        {
            var ext = new float[2000];
            DataProcesser.F(ExtMethod.FV_MovingSlope, LevelSignal(2000, 0.0001), 15, 12000, 15, 1013, 0, 0, 50,
                new[] { float.NaN, float.NaN, float.NaN, float.NaN }, out _, ext, new float[2000], new float[5], true);

            Assert.InRange(ext[200], 0.095f, 0.105f);
        }

        [Fact]
        public void MovingSlopeLeavesAShortProfileUncomputed()
        {
            var ext = new float[2000];
            DataProcesser.F(ExtMethod.FV_MovingSlope, LevelSignal(2000, 0.0001), 15, 2500, 15, 1013, 0, 0, 50,
                new[] { float.NaN, float.NaN, float.NaN, float.NaN }, out var aod, ext, new float[2000], new float[5], true);

            Assert.Equal(new float[2000], ext);
            Assert.Equal(0f, aod);
        }

        [Fact]
        public void SlopeExtinctionTakesTheCorrectedProfileAsItIs()
        {
            const int n = 900;
            var aPr = LevelSignal(n, 0.0001);
            var bPr = new float[n];
            float[] Filled(float value) => Enumerable.Repeat(value, n).ToArray();

            DataProcesser.C_slop(1, Filled(1), Filled(1), Filled(0), Filled(0), aPr, bPr, 15, 12000, 15, 0, 1013, 0, out var plain, new float[5]);
            DataProcesser.C_slop(1, Filled(0.5f), Filled(0.5f), Filled(0.1f), Filled(0.1f), aPr, bPr, 15, 12000, 15, 0, 1013, 0, out var withTables, new float[5]);

            Assert.Equal(plain, withTables);
        }

        [Fact]
        public void RangeLimitIsTheSameWithAndWithoutTheDiagnosticSnr()
        {
            var a1 = Enumerable.Repeat(1000f, 20).ToArray();
            a1[8] = -1000;
            DataProcesser.C2(a1, a1, 2500, 15, 10, 10, out var rMax, 1, 1);
            DataProcesser.C2WithSNROut(a1, a1, 2500, 15, 1, 1, 10, 10, out var diagnosticRMax, new float[20], new float[20]);

            Assert.Equal(rMax, diagnosticRMax);
        }

        [Fact]
        public void C0_LeavesTheResultAloneForUnequalChannels()
        {
            var result = ProcessResult.Create(3);
            DataProcesser.C0(ExtMethod.FV_Slope, PMMethod.KG, new[] { 1, 2, 3 }, new[] { 1, 2 }, 15, 2500, 10, 0, 0, 15, 1013, 50,
                AlgrithmParams.Default, ref result);

            Assert.Equal(new float[3], result.CHAPR2);
            Assert.Equal(new float[3], result.Visibility);
        }
    }
}
