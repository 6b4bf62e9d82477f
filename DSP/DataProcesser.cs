using System;
using System.Collections.Generic;
using System.Linq;
using Altaxo.Calc.Regression;
using System.IO;
using DaldaRen.Tools;

namespace DSP
{
    /// <summary>
    /// Holds only static members, so every call shares the one configuration and the molecular
    /// constants set by the static constructor; nothing is kept between calls.
    /// </summary>
    public class DataProcesser
    {
        /// <summary>
        /// Loaded once by the static constructor; C0 reads its RangeOfNoise, in metres, to choose
        /// where the background-noise estimate begins.
        /// </summary>
        static DataComputingConfig _cfg;

        /// <summary>
        /// Molecular extinction at the reference state of C61, where the temperature term
        /// 273/(273+temp) and the pressure term press/1013 both equal 1; C61 scales it by those two
        /// ratios for each height.
        /// </summary>
        static float MolecularExtinctionScale;
        /// <summary>
        /// C61 multiplies molecular extinction by this to get molecular backscatter; it is the
        /// reciprocal of MolecularLidarRatio to float precision, since 0.119366206 × 8.377580977 ≈
        /// 1.
        /// </summary>
        static float MolecularBackscatterRatio;

        static float DegToRad;
        /// <summary>
        /// Acceptance bound for the correlation value F_MovingFitConst computes for each window; a
        /// window passes only when its value is strictly above 0.95.
        /// </summary>
        const float RSquare_Threshold = 0.95f;
        /// <summary>
        /// Window length in metres for F_MovingFitConst; it is divided by the resolution, so 600 m
        /// at 15 m bins gives 40 bins.
        /// </summary>
        const int Moving_Window = 600;

        /// <summary>
        /// The inversions subtract this from the aerosol ratio S1 in the transmission exponent, and
        /// use S1 divided by it to turn molecular extinction into the term that accompanies aerosol
        /// extinction.
        /// </summary>
        static float MolecularLidarRatio;
        /// <summary>
        /// Runs once, before any static member is used. If reading or writing the XML throws, the
        /// exception comes out wrapped in a TypeInitializationException and the class stays
        /// unusable for the rest of the process.
        /// </summary>
        static DataProcesser()
        {
            MolecularExtinctionScale = (float)(9.800999641418457 * Math.Pow(10, -23) * Math.Pow(Math.Pow(10, 7) / 532, 4.017));
            MolecularBackscatterRatio = 0.119366206f;
            DegToRad = 0.017453292f;     //PI/180
            MolecularLidarRatio = 8.377580977f;
            // The relative path resolves against the process's current directory, so which file is
            // found depends on how the program was started.
            if (File.Exists("DataComputingConfig.xml"))
            {
                _cfg = Serializer.FromXMLFile<DataComputingConfig>("DataComputingConfig.xml");
            }
            else
            {
                // With no file present, defaults are used and written out, so the next run or a
                // person editing settings finds a complete file.
                _cfg = new DataComputingConfig();
                Serializer.ToXMLFile<DataComputingConfig>(_cfg, "DataComputingConfig.xml");
            }

        }




        /// <summary>
        /// 数据校对
        /// </summary>
        /// <param name="ChA"></param>
        /// <param name="ChB"></param>
        /// <param name="freqNo"></param>
        /// <param name="resolution"></param>
        public static void C0_0(
            int[] ChA,
            int[] ChB,
            int freqNo,
            float resolution)
        {
            float[] ChA_1 = new float[ChA.Length];
            float[] VA = new float[ChA.Length];
            float[] ChB_1 = new float[ChA.Length]; ;
            float[] VB = new float[ChA.Length];

            // Fixed dead-time factor for the count correction below; it does not come from the
            // arguments.
            float timeResolution = 20;

            //1.计数型采集参考模块内定义的DataType1
            for (int i = 0; i < ChA.Length; i++)
            {
                ChA_1[i] = (float)(ChA[i] / freqNo / resolution * 1.5 * Math.Pow(10, 8));   //cm 计数式
                // Corrects each channel A count in place as count / (1 −
                // 0.15·20·count/freqNo/resolution), truncated to int. With count 1000, freqNo 1000
                // and resolution 15 the subtracted term is 0.2, so 1000 becomes 1250. The
                // correction grows without bound as the count nears freqNo·resolution/3.
                ChA[i] = (int)(ChA[i] / (1 - 0.15f * timeResolution * ChA[i] / freqNo / resolution));   //计数式
            }

            for (int i = 0; i < ChB.Length; i++)
            {
                ChB_1[i] = (float)(ChB[i] / freqNo / resolution * 1.5 * Math.Pow(10, 8));     //cm   计数式
                // Same in-place correction for channel B, over ChB's own length.
                ChB[i] = (int)(ChB[i] / (1 - 0.15f * timeResolution * ChB[i] / freqNo / resolution));   //计数式
            }
        }


        /// <summary>
        /// Copies both integer channels into the float arrays. The loop bound is ChA.Length, so
        /// ChB, ChA_1 and ChB_1 must each be at least that long.
        /// </summary>
        public static void C0_1(
            int[] ChA,
            int[] ChB,
            ref float[] ChA_1,
            ref float[] ChB_1)
        {
            for (int i = 0; i < ChA.Length; ++i)
            {
                ChA_1[i] = ChA[i];
                ChB_1[i] = ChB[i];
            }
        }



        /// <summary>
        /// Runs the whole chain for one profile pair and fills processResult's arrays, which must
        /// already be allocated with lengths that match the channels. Order matters: the range
        /// limit comes from unfiltered overlap-corrected signals, filtering happens before range
        /// correction, and the extinction profile from C6 is what the particle split, PM and
        /// visibility steps read.
        /// </summary>
        public static void C0(ExtMethod extMethod,
            PMMethod pmMethod,
            int[] ChA,
            int[] ChB,
            float resolution,
            int freqNo,
            float laserEnergy,
            float altitude,
            float anglePitch,
            float temperature,
            float pressure,
            float humidity,
            AlgrithmParams param,
            ref ProcessResult processResult,
            bool dignostic = false,
            float Theta3 = 0.25f,  //径向退偏振比理论上限
            float Theta4 = 0.06f)   //径向退偏振比理论下限
        {
            // Null, empty or unequal-length channels end the call with nothing written to
            // processResult.
            if (ChA == null || ChB == null || ChA.Length == 0 || ChB.Length == 0)
            {
                return;
            }
            if (ChA.Length != ChB.Length)
            {
                return;
            }

            // Pressures outside 500–2000 are replaced by 1010 before any molecular model uses
            // them; temperature and humidity are passed on unchecked.
            if (pressure < 500 || pressure > 2000)
            {
                pressure = 1010;
            }



            int ChNum = ChA.Length;


            #region 变量声明
            //单通道数据(A 通道)
            float[] APr = new float[ChNum];          // PRX1,PRX2;
            float[] BPr = new float[ChNum];         // PRY1,PRY2;
            float[] APr_B = new float[ChNum];       // Bottom APr
            float[] BPr_B = new float[ChNum];       // Bottom BPr
            float[] totalABPr = new float[ChNum];
            float[] extTotal = new float[ChNum];
            float[] A1 = new float[ChNum];          // RCS, CHA - Constant0
            float[] B1 = new float[ChNum];          // RCS, CHB - Constant0

            //去背景噪声
            int[] ChA_1 = new int[ChNum];
            int[] ChB_1 = new int[ChNum];
            float[] PrX_B = new float[ChNum];       // Bottom PRX
            float[] PrY_B = new float[ChNum];       // Bottom PRY

            float[] APrX = new float[ChNum];         // APrX = APr[i]/(Overlap[i] - Pls[i]);
            float[] BPrY = new float[ChNum];        // BPrY = BPr[i]/(Overlap[i] - Pls[i]);
            #endregion


            // At 15 m resolution the parameter tables are used as given; at other resolutions they
            // are resampled to 30000/resolution bins. Either way the loop below indexes them up to
            // the channel length, so they must be at least that long.
            BuildInterpolatedOverlapAndAfterPulse(param.OverlapA, param.OverlapB, param.AfterPulseA, param.AfterPulseB, resolution,
                out var interpolatedOverlapA, out var interpolatedOverlapB, out var interpolatedAfterPulseA, out var interpolatedAfterPulseB);


            //预先平移通道偏移位置
            int offsetBins = (int)(param.Offset / resolution);
            // The offset in metres is truncated to whole bins: Offset 45 at resolution 15 moves
            // every count 3 bins toward larger range and zero-fills the first 3. Noise removal
            // runs after this, so its tail window refers to shifted ranges.
            ChA_1 = TranslationArray(ChA, offsetBins);
            ChB_1 = TranslationArray(ChB, offsetBins);
            //平移结束

            //去噪声，平移之后
            C1(ChA_1, ChB_1, (int)(_cfg.RangeOfNoise / resolution), freqNo, laserEnergy, resolution, A1, B1, out var ANoise, out var BNoise, out var ANoise2, out var BNoise2);

            // Builds two versions of each channel: PrX_B/PrY_B with only afterpulse removed, which
            // feed boundary-layer and cloud detection, and APrX/BPrY also divided by overlap,
            // which feed the range limit, depolarization, slope fit and extinction. The zero test
            // looks only at overlap A; in a bin where it is 0, neither channel is divided.
            for (int i = 0; i < A1.Length; i++)
            {
                PrX_B[i] = A1[i] - interpolatedAfterPulseA[i];
                PrY_B[i] = B1[i] - interpolatedAfterPulseB[i];
                if (interpolatedOverlapA[i] == 0)
                {
                    APrX[i] = A1[i] - interpolatedAfterPulseA[i];
                    BPrY[i] = B1[i] - interpolatedAfterPulseB[i];
                }
                else
                {

                    APrX[i] = ((A1[i] - interpolatedAfterPulseA[i]) / interpolatedOverlapA[i]);
                    BPrY[i] = (B1[i] - interpolatedAfterPulseB[i]) / interpolatedOverlapB[i];
                }
            }

            //setparam
            {
                // In diagnostic mode the shifted raw counts and the per-bin SNR of both channels
                // are also stored; the range limit is found the same way in both branches.
                if (dignostic)
                {
                    processResult.CHARAW = Helper.ToFloatArray(ChA_1);
                    processResult.CHBRAW = Helper.ToFloatArray(ChB_1);
                    C2WithSNROut(APrX, BPrY, freqNo, resolution, ANoise2, BNoise2, param.CNRHoldline, param.CNRHoldline1, out processResult.rMax, processResult.CHASNR, processResult.CHBSNR);
                }
                else
                {
                    C2(APrX, BPrY, freqNo, resolution, param.CNRHoldline, param.CNRHoldline1, out processResult.rMax, ANoise2, BNoise2);
                }


                // Each call filters in place by passing the same array as source and target. It
                // runs after the SNR test, so rMax reflects unfiltered noise, and before C3, so
                // P(r), depolarization and everything downstream use filtered data.
                DSP_Filter_Wavelet.C2_wavelet(APrX, ref APrX, param.Dec_factor); //滤波
                DSP_Filter_Wavelet.C2_wavelet(BPrY, ref BPrY, param.Dec_factor);
                DSP_Filter_Wavelet.C2_wavelet(PrX_B, ref PrX_B, param.Dec_factor);
                DSP_Filter_Wavelet.C2_wavelet(PrY_B, ref PrY_B, param.Dec_factor);
                
                //P(r), PRCP计算
                C3(APrX, BPrY, resolution, param.ChannelRatio, freqNo, laserEnergy, param.DPROffset, APr, BPr, processResult.DPR);
                // Range-corrects the overlap-uncorrected signals into APr_B/BPr_B; these arrays
                // serve only the boundary-layer and cloud search in C4.
                C3_1(PrX_B, PrY_B, resolution, param.ChannelRatio, freqNo, laserEnergy, param.DPROffset, APr_B, BPr_B);  //计算总后向散射信号

                //计算水平能见度
                C_slop(param.ChannelRatio, interpolatedOverlapA, interpolatedOverlapB,  interpolatedAfterPulseA, interpolatedAfterPulseB, APr, BPr, resolution, processResult.rMax, temperature, anglePitch, pressure, altitude, out processResult.HorVisibility, processResult.HorVisibilityParams);


                //计算边界层和云底
                C4(APr_B, BPr_B, resolution, anglePitch, param.CLholdline, param.PBLholdline, param.ChannelRatio, param.ZMin, param.ZMax, processResult.PBL, processResult.Cloudbase, processResult.TotalPRDerivative, dignostic);

                //求ln[P(r)], Ln(P(r)^2)
                C5(param.ChannelRatio, APr, BPr, processResult.CHAPR2, processResult.CHBPR2, totalABPr, processResult.LnPr2);
                //处理后的P
                processResult.LnPr2Reverse = processResult.LnPr2;

                //计算气溶胶消光系数
                C6(extMethod, totalABPr, processResult.rMax, resolution, temperature, pressure, altitude, anglePitch, param.S1, out processResult.AOD, processResult.Cloudbase, processResult.ExtAerosol, extTotal, processResult.BackScattering, processResult.ExtAerosolParams, dignostic);


                //求气溶胶粒子谱分布
                C7(param.Theta1, param.Theta2, extTotal, processResult.DPR, processResult.ExtDust, processResult.ExtSpherical);
                // extTotal is local to C0 and reaches the caller only through these derived
                // products. When the chosen inversion returns early, extTotal keeps its initial
                // zeros, so PM comes from zero extinction and visibility becomes infinite.
                C8(pmMethod, param.A, param.B, humidity, extTotal, processResult.PM10, processResult.PM2Dot5);
                C9(extTotal, processResult.Visibility);
            }
        }





        //去背景噪声
        public static void C1(int[] ChA,
            int[] ChB,
           int Mn,
            int freq,
            float energy,
            float resolution,
            float[] A1,
            float[] B1,
            out float ANoise,
            out float BNoise,
            out float ANoise2,
            out float BNoise2)
        {
            // Estimates each channel's background as the mean of bins Mn−1 through the end,
            // subtracts it from every bin into A1/B1, then takes a second, RMS-style noise level
            // from the residual over the same tail. Mn must lie between 1 and N, and A1/B1 must
            // hold at least N values.
            ANoise = 0;
            BNoise = 0;
            float sum_A = 0, sum_B = 0, sum_A2 = 0, sum_B2 = 0;
            // Worked case: N 2000 and Mn 1500 average bins 1499 to 1999, which is 501 bins,
            // matching the divisor N − Mn + 1.
            int N = ChA.Length;
            {
                for (int i = Mn - 1; i < N; i++)
                {
                    sum_A = sum_A + ChA[i];
                    sum_B = sum_B + ChB[i];
                }
                ANoise = sum_A / (N - Mn + 1);
                BNoise = sum_B / (N - Mn + 1);
                for (int i = 0; i < N; i++)
                {
                    // The mean is removed from all bins, near range included, so afterwards the
                    // far-range tail averages to about zero.
                    A1[i] = ChA[i] - ANoise;
                    B1[i] = ChB[i] - BNoise;
                }

                //强噪声再算一个噪声近似
                for (int i = Mn - 1; i < N; i++)
                {
                    // Squares the residual over the tail; as the tail mean was just removed, this
                    // measures the spread of the background around its mean.
                    sum_A2 = sum_A2 + A1[i] * A1[i];
                    sum_B2 = sum_B2 + B1[i] * B1[i];
                }
                // The divisor is the tail length plus one, 502 for a 501-bin tail; the square root
                // gives the noise level that C2 compares the signal against.
                ANoise2 = (float)Math.Sqrt(sum_A2 / (N - Mn + 1 + 1));
                BNoise2 = (float)Math.Sqrt(sum_B2 / (N - Mn + 1 + 1));
            }
        }



        // 根据CN计算量程
        public static void C2(

            float[] A1,
             float[] B1,
            int freqNo,
            float resolution,
            float CNRHoldline,
            float CNRHoldline1,
            out float rMax,
            float ANoise2,//
            float BNoise2//
           )
        {
            // Stays NaN when no bin qualifies, which the FV_* inversions treat as no usable range
            // and return early.
            rMax = float.NaN;

            // Scanning starts at 100 m, bin 6 when resolution is 15, so the near range never sets
            // the limit.
            for (int r = (int)(100 / resolution); r < A1.Length; r++)
            {
                // SNR in decibels as 20·log10(|signal/noise|): a signal ten times the noise gives
                // 20 dB. A zero signal gives negative infinity, which counts as below the
                // threshold.
                float snrCHA = (float)Math.Log10(Math.Abs(A1[r] / ANoise2)) * 20;
                float snrCHB = (float)Math.Log10(Math.Abs(B1[r] / BNoise2)) * 20;

                // Channel A alone decides. rMax is set only at the first bin whose SNR is at or
                // below CNRHoldline, as (r + 1)·resolution, so bin 6 at 15 m gives 105 m; later
                // crossings are ignored although the loop keeps running.
                if (snrCHA <= CNRHoldline || float.IsNaN(snrCHA))
                {
                    if (float.IsNaN(rMax))
                        rMax = (r + 1) * resolution;
                }
            }
        }




        /// <summary>
        /// Same limit as C2, but it also stores the per-bin SNR for diagnostics. As in C2, the
        /// absolute value keeps a negative signal from giving NaN.
        /// </summary>
        public static void C2WithSNROut(
           float[] A1,
            float[] B1,
           int freqNo,
           float resolution,
           float ANoise2,//
           float BNoise2,//
           float CNRHoldline,
           float CNRHoldline1,
           out float rMax,
            float[] SNRCHA,
           float[] SNRCHB
          )
        {
            // Parameter order differs from C2, with the noise levels before the thresholds. The
            // SNR arrays are written only from the 100 m start bin on; earlier entries keep what
            // the caller put there.
            rMax = float.NaN;

            for (int r = (int)(100 / resolution); r < A1.Length; r++)
            {
                SNRCHA[r] = (float)Math.Log10(Math.Abs(A1[r] / ANoise2)) * 20;
                SNRCHB[r] = (float)Math.Log10(Math.Abs(B1[r] / BNoise2)) * 20;

                if (SNRCHA[r] <= CNRHoldline || float.IsNaN(SNRCHA[r]))
                {
                    if (float.IsNaN(rMax))
                        rMax = (r + 1) * resolution;
                }
            }
        }




        /// <summary>
        /// P(r) 与退偏比计算
        /// </summary>
        public static void C3(float[] A1,
            float[] B1,
            float resolution,
            float cr,
            int freqNo,
            float laserEnergy,
            float DPROffset,
            float[] APr,
            float[] BPr,
            float[] DPR)
        {
            float r = 0;
            float lightSpeed = 3 * (float)Math.Pow(10, 8);
            // Normalisation is shots × energy × bin duration in microseconds, 2·resolution/c
            // seconds times 10^6. At 15 m the bin lasts 0.1 µs, so 1000 shots at energy 10 give a
            // factor of 1000.
            float factor = freqNo * laserEnergy * (resolution * 2 / lightSpeed * (float)Math.Pow(10, 6));
            for (int i = 0; i < A1.Length; i++)
            {
                // Bin i is placed at range (i + 1)·resolution, its far edge, the same range
                // convention used throughout this file.
                r = (i + 1) * resolution;
                APr[i] = A1[i] * r * r / factor;
                // Channel B is scaled by the channel ratio cr here, so the depolarization ratio
                // below is formed from already balanced channels.
                BPr[i] = B1[i] * r * r * cr / factor;
                // Depolarization is B/A plus a fixed offset; where APr is exactly 0 it is set to 0
                // rather than dividing.
                DPR[i] = APr[i] == 0 ? 0 : BPr[i] / APr[i] + DPROffset;
            }
        }



        /// <summary>
        /// P(r) 计算
        /// </summary>
        public static void C3_1(float[] A1,
            float[] B1,
            float resolution,
            float cr,
            int freqNo,
            float laserEnergy,
            float DPROffset,
            float[] APr,
            float[] BPr)
        {
            float r = 0;
            float lightSpeed = 3 * (float)Math.Pow(10, 8);
            // Same normalisation as C3, so these profiles are on the same scale as APr/BPr.
            float factor = freqNo * laserEnergy * (resolution * 2 / lightSpeed * (float)Math.Pow(10, 6));
            for (int i = 0; i < A1.Length; i++)
            {
                r = (i + 1) * resolution;
                APr[i] = A1[i] * r * r / factor;
                BPr[i] = B1[i] * r * r * cr / factor;
            }
        }



        /// <summary>
        /// 斜率法计算水平消光
        /// </summary>
        public static void C_slop(float ChanalRatio,
            float[] Overlap0,
            float[] Overlap1,
            float[] APLS0,
            float[] APLS1,
            float[] APr,
            float[] BPr,
            float resolution,
            float rMax,
            float temperature,
            float pitch,
            float pressure,
            float altitude,
            out float ext_slope,
            float[] extSlopeParams)
        {
            // Fits a straight line to ln of the combined P(r) from about 1500 m out to rMax and
            // turns its slope into an aerosol extinction, corrected for the molecular part. The
            // five parameter slots are cleared first, so a short range leaves zeros.
            Helper.ZeroMe(extSlopeParams);
            // Bins 99 to IMax−1 are fitted, so IMax must reach 100: with rMax 3000 and resolution
            // 15, IMax is 200 and 101 points span 1500–3000 m.
            int IMax = (int)(rMax / resolution);
            int IMin = 99;
            // Too little range for the fit gives extinction 0 and all-zero parameters.
            if (IMax < 100)
            {
                ext_slope = 0;
            }
            else
            {
                int count = IMax - IMin;
                float[] totalPr = new float[count];
                float[] lnPr = new float[count];
                float[] rArray = new float[count];
                float[] correctedA = new float[APr.Length];
                float[] correctedB = new float[APr.Length];

                for (int i = 0; i < APr.Length; i++)
                {
                    // APr comes from the afterpulse- and overlap-corrected profiles, so the tables
                    // are not applied again here.
                    correctedA[i] = APr[i];
                    correctedB[i] = BPr[i];
                }

                // Slot layout: 0 fit start range, 1 fitted ln value there, 2 fit end range, 3
                // fitted ln value there, 4 correlation. In the example above, slots 0 and 2 hold
                // 1500 and 3000.
                extSlopeParams[2] = IMax * resolution;
                extSlopeParams[0] = (IMin + 1) * resolution;

                for (int i = 0; i < count; i++)
                {
                    totalPr[i] = correctedA[i + IMin] + correctedB[i + IMin] * ChanalRatio;
                    // Absolute value before the log keeps negative P(r) from giving NaN; an exact
                    // zero still gives negative infinity, which then enters the fit.
                    totalPr[i] = Math.Abs(totalPr[i]);
                    lnPr[i] = (float)Math.Log(totalPr[i]);
                    rArray[i] = (i + IMin + 1) * resolution;
                }

                float intercept = 0;
                float slope = 0;
                // The code takes the result as ln P = slope·r + intercept, evaluating that line at
                // both ends and in the correlation below.
                H_Slop.polyfit(rArray, lnPr, ref intercept, ref slope);

                extSlopeParams[3] = slope * rArray[count - 1] + intercept;
                extSlopeParams[1] = slope * rArray[0] + intercept;

                float midR = (rArray[0] + rArray[count - 1]) / 2;
                float ext0 = 0;
                float bs0 = 0;
                float ext1 = 0;
                float bs1 = 0;
                C61(temperature, pitch, pressure, altitude, midR, out ext0, out bs0);
                C61(temperature, pitch, pressure, altitude, midR + resolution, out ext1, out bs1);

                // ln P falls with range at twice the total extinction, so −slope/2 is total
                // extinction; subtracting molecular extinction at the fit midpoint leaves the
                // aerosol part, and the added term is half the relative change of molecular
                // extinction over one bin, standing in for the molecular backscatter gradient
                // since C61 makes backscatter proportional to extinction.
                float correction = 1 / ext0 * (ext1 - ext0) / resolution / 2;
                // The factor 1000 turns the per-metre value into per kilometre, the same scaling
                // the inversions apply.
                ext_slope = (-slope / 2 - ext0 + correction) * 1000;

                //线性相关系数
                float Mean1 = 0;
                // Correlation between the measured ln P values and the fitted line, stored in slot
                // 4 as a quality figure for the fit.
                float Mean2 = 0;
                for (int i = 0; i < count; i++)
                {
                    Mean1 = Mean1 + lnPr[i];
                    Mean2 = Mean2 + (slope * rArray[i] + intercept);
                }
                Mean1 /= count;
                Mean2 /= count;

                float Sigma1 = 0;
                float Sigma2 = 0;
                float SigmaMul = 0;
                for (int i = 0; i < count - 1; i++)
                {
                    Sigma1 = Sigma1 + (lnPr[i] - Mean1) * (lnPr[i] - Mean1);
                    Sigma2 = Sigma2 + (slope * rArray[i] + intercept - Mean2) * (slope * rArray[i] + intercept - Mean2);
                    SigmaMul = SigmaMul + (lnPr[i] - Mean1) * (slope * rArray[i] + intercept - Mean2);
                }
                Sigma1 /= count;
                Sigma2 /= count;
                SigmaMul /= count;

                extSlopeParams[4] = SigmaMul / (float)Math.Sqrt(Sigma1 * Sigma2);
            }
        }




        /// <summary>
        /// Estimates a reference aerosol extinction from one straight-line fit of ln P over a fixed
        /// 4500–15000 m span, with the same molecular correction as C_slop but without the factor
        /// 1000. It rewrites totalABPr in place with absolute values over that span, and FV_Slope
        /// then inverts those values.
        /// </summary>
        public static void F_Const(float[] totalABPr,
            float temperature,
            float pitch,
            float pressure,
            float altitude,
            float rMax,
            float resolution,
            float[] cloudbase,
            out float F_Const0)
        {
            // The rMax argument is replaced by 15000, so the span does not follow the measured
            // range; totalABPr needs at least 15000/resolution − 1 entries.
            rMax = 15000;
            int IMax = (int)(rMax / resolution) - 1;
            // At resolution 15, IMin is 299 and IMax 999: 700 points from 4500 m to 14985 m.
            int IMin = (int)(4500 / resolution) - 1;
            float[] LnPrArray = new float[IMax - IMin];
            float[] rArray = new float[IMax - IMin];

            for (int i = IMin; i < IMax; i++)
            {
                totalABPr[i] = Math.Abs(totalABPr[i]);
                LnPrArray[i - IMin] = (float)System.Math.Log(totalABPr[i]);
                rArray[i - IMin] = (i + 1) * resolution;
            }

            float intercept = 0;
            float slope = 0;
            H_Slop.polyfit(rArray, LnPrArray, ref intercept, ref slope);


            // The midpoint uses integer division before scaling: (299 + 999 + 1)/2 = 649 bins,
            // 9735 m at 15 m, and the gradient term uses the bin one step further.
            float DZ = (IMin + IMax + 1) / 2 * resolution;
            float DZLN1 = ((IMin + IMax + 1) / 2 + 1) * resolution;
            float ext0 = 0;
            float bs0 = 0;
            float ext1 = 0;
            float bs1 = 0;
            C61(temperature,
            pitch,
            pressure,
            altitude,
            DZ,
            out ext0,
            out bs0);

            C61(temperature,
            pitch,
            pressure,
            altitude,
            DZLN1,
            out ext1,
            out bs1);

            float correction = 1 / ext0 * (ext1 - ext0) / resolution / 2;
            F_Const0 = (float)(-1 * slope / 2 - ext0 + correction);
        }



        /// <summary>
        /// Searches for the farthest 600 m window beyond 3000 m in which smoothed ln P is close to
        /// a straight line, and from that window's slope derives a reference aerosol extinction and
        /// the bin I0 at the window centre. Without a match F_Const0 stays float.MinValue and I0
        /// stays -1, which FV_MovingSlope uses to return early.
        /// </summary>
        public static void F_MovingFitConst(float[] totalABPr,
            float temperature,
            float pitch,
            float pressure,
            float altitude,
            float rMax,
            float resolution,
            float[] cloudbase,
            float[] extAerosolParams,
            bool dignostic,
            out float F_Const0,
            out int I0)
        {
            F_Const0 = float.MinValue;
            I0 = -1;

            // At resolution 15: wndSize is 40 and IMin is 199, the bin ending at 3000 m.
            int wndSize = (int)(Moving_Window / resolution);
            int IMin = (int)(3000 / resolution) - 1;
            int IMax = -1;
            // Beyond 10 km the last 2000 m are left out of the search; otherwise it runs to just
            // under rMax. rMax 8000 at 15 m gives IMax 533 − 1 = 532, so 333 bins are searched.
            if (rMax > 10000.0f)
            {
                IMax = (int)((rMax - 2000) / resolution) - 1;
            }
            else
            {
                IMax = (int)((rMax - 1) / resolution) - 1;
            }
            // rMax must exceed 3000 m plus one window; else no window is tested.
            if (IMax - IMin < wndSize)
                return;
            float[] LnPrArray = new float[IMax - IMin];

            double[] LnPrArrayD = new double[IMax - IMin];
            float[] rArray = new float[IMax - IMin];

            // Takes absolute values in place in the caller's totalABPr before the log; the
            // inversion that follows reads these modified values.
            for (int i = IMin; i < IMax; i++)
            {
                totalABPr[i] = Math.Abs(totalABPr[i]);
                LnPrArrayD[i - IMin] = System.Math.Log(totalABPr[i]);
                rArray[i - IMin] = (i + 1) * resolution;
            }

            double[] smoothedLnPr = new double[LnPrArray.Length];



            // Altaxo's Savitzky–Golay filter with 51 points, derivative order 0 and polynomial
            // order 4 smooths ln P, so single noisy bins do not decide the linearity test.
            SavitzkyGolay sgFilter = new SavitzkyGolay(51, 0, 4);
            sgFilter.Apply(LnPrArrayD, smoothedLnPr);

            for (int i = 0; i < LnPrArray.Length; i++)
            {
                LnPrArray[i] = (float)smoothedLnPr[i];
            }

            // Windows are tested from the far end toward the near end and the first that passes
            // wins. Offset i counts from IMin and the loop stops before offset 0. In the 333-bin
            // example the first window is offset 293, bins 492 to 531.
            for (int i = IMax - IMin - wndSize; i > 0; i--)
            {
                //计算移动窗口中是否有线性区域
                float[] lnPrWindow = new float[wndSize];
                float[] rWindow = new float[wndSize];
                Array.Copy(LnPrArray, i, lnPrWindow, 0, wndSize);
                Array.Copy(rArray, i, rWindow, 0, wndSize);

                float intercept = 0;
                float slope = 0;
                H_Slop.polyfit(rWindow, lnPrWindow, ref intercept, ref slope);
                float Mean1 = 0;
                float Mean2 = 0;
                for (int j = 0; j < wndSize; j++)
                {
                    Mean1 = Mean1 + lnPrWindow[j];
                    Mean2 = Mean2 + (slope * rWindow[j] + intercept);
                }
                Mean1 /= wndSize;
                Mean2 /= wndSize;
                float Sigma1 = 0;
                float Sigma2 = 0;
                float SigmaMul = 0;
                for (int j = 0; j < wndSize - 1; j++)
                {
                    Sigma1 = Sigma1 + (float)Math.Pow(lnPrWindow[j] - Mean1, 2);
                    Sigma2 = Sigma2 + (float)Math.Pow(slope * rWindow[j] + intercept - Mean2, 2);
                    SigmaMul = SigmaMul + (lnPrWindow[j] - Mean1) * (slope * rWindow[j] + intercept - Mean2);
                }
                Sigma1 /= wndSize;
                Sigma2 /= wndSize;
                SigmaMul /= wndSize;

                // Correlation between the window's values and its fitted line; a value near 1
                // means ln P is nearly linear across the window.
                float R2 = SigmaMul / (float)Math.Sqrt(Sigma1 * Sigma2);

                if (R2 > RSquare_Threshold)
                {
                    // I0 is the window's centre bin: 199 + 293 + 20 = 512 in the example, at range
                    // 513·15 = 7695 m, where the molecular terms are evaluated.
                    I0 = IMin + i + wndSize / 2;

                    float DZ = (I0 + 1) * resolution;
                    float DZLN1 = (I0 + 1 + 1) * resolution;
                    float ext0 = 0;
                    float bs0 = 0;
                    float ext1 = 0;
                    float bs1 = 0;
                    C61(temperature,
                    pitch,
                    pressure,
                    altitude,
                    DZ,
                    out ext0,
                    out bs0);

                    C61(temperature,
                    pitch,
                    pressure,
                    altitude,
                    DZLN1,
                    out ext1,
                    out bs1);

                    float correction = 1 / ext0 * (ext1 - ext0) / resolution / 2;
                    F_Const0 = (float)(-1 * slope / 2 - ext0 + correction);

                    // Diagnostic slots use a different layout from C_slop: 0 fitted ln at window
                    // start, 1 start range, 2 fitted ln at window end, 3 end range, 4 the
                    // correlation.
                    if (dignostic)
                    {
                        extAerosolParams[1] = rWindow[0];
                        extAerosolParams[0] = slope * rWindow[0] + intercept;
                        extAerosolParams[3] = rWindow[wndSize - 1];
                        extAerosolParams[2] = slope * rWindow[wndSize - 1] + intercept;
                        extAerosolParams[4] = R2;
                    }
                    return;
                }
            }
        }




        /// <summary>
        /// 气溶胶消光系数计算，以及大气消光系数，总消光系数。
        /// </summary>
        /// <param name="totalABPr"></param>
        /// <param name="resolution"></param>
        /// <param name="rMax"></param>
        /// <param name="temperature"></param>
        /// <param name="pressure"></param>
        /// <param name="altitude"></param>
        /// <param name="pitch"></param>
        /// <param name="S1"></param>
        /// <param name="cloudbase"></param>
        /// <param name="AOD"></param>
        /// <param name="ExtAerosol"></param>
        /// <param name="extTotal"></param>
        /// <param name="extAerosolParams"></param>
        /// <param name="dignostic"></param>
        public static void F(ExtMethod extMethod,
            float[] totalABPr,
            float resolution,
            float rMax,
            float temperature,
            float pressure,
            float altitude,
            float pitch,
            float S1,
            float[] cloudbase,


            out float AOD,
            float[] ExtAerosol,
            float[] extTotal,

             float[] extAerosolParams,
             bool dignostic)
        {
            // Dispatches to one inversion; an ExtMethod value not listed leaves AOD NaN and the
            // output arrays untouched.
            AOD = float.NaN;
            switch (extMethod)
            {
                case ExtMethod.FV_Slope:
                    FV_Slope(totalABPr, resolution, rMax, temperature, pressure, altitude, pitch, S1, cloudbase, out AOD, ExtAerosol, extTotal);
                    break;
                case ExtMethod.FV_FarEndIteration:
                    FV_FarEndIteration(totalABPr, resolution, rMax, temperature, pressure, altitude, pitch, S1, cloudbase, out AOD, ExtAerosol, extTotal);
                    break;
                case ExtMethod.FV_MovingSlope:
                    FV_MovingSlope(totalABPr, resolution, rMax, temperature, pressure, altitude, pitch, S1, cloudbase, out AOD, ExtAerosol, extTotal, extAerosolParams, dignostic);
                    break;
                default:
                    break;
            }
        }





        /// <summary>
        /// 气溶胶消光系数(近场极小值)
        /// </summary>
        /// <param name="totalABPr"></param>
        /// <param name="resolution"></param>
        /// <param name="rMax"></param>
        /// <param name="temperature"></param>
        /// <param name="pressure"></param>
        /// <param name="altitude"></param>
        /// <param name="pitch"></param>
        /// <param name="S1"></param>
        /// <param name="cloudbase"></param>
        /// <param name="AOD"></param>
        /// <param name="ExtAerosol"></param>
        /// <param name="extTotal"></param>
        public static void FV_Slope(float[] totalABPr,
            float resolution,
            float rMax,
            float temperature,
            float pressure,
            float altitude,
            float pitch,
            float S1,
            float[] cloudbase,

            out float AOD,
            float[] ExtAerosol,
            float[] extTotal)
        {


            // Inverts the combined P(r) into aerosol extinction from a reference bin: it picks the
            // bin with the smallest P divided by molecular backscatter between bin 50 and rMax,
            // seeds it with |F_Const0|, then steps backward to bin 0 and forward to IMax, scales
            // by 1000 and integrates an optical depth.
            float realMin = float.MaxValue;
            AOD = 0;
            float[] T1 = new float[totalABPr.Length];
            float[] T2 = new float[totalABPr.Length];

            float DZ;
            int realI = -1;
            if (float.IsNaN(rMax))
                return;
            float F_Const0 = 0;
            F_Const(totalABPr, temperature, pitch, pressure, altitude, rMax, resolution, cloudbase, out F_Const0);
            int IMax = (int)(rMax / resolution);

            double PR1Y = 0;
            float[] valueArray = new float[totalABPr.Length];

            // Molecular extinction T1 and backscatter T2 are filled from bin 20 on; bins below 20
            // stay 0 until the backward pass computes them.
            for (int i = 20; i < totalABPr.Length; i++)
            {
                DZ = (i + 1) * resolution;
                C61(temperature,
                pitch,
                pressure,
                altitude,
                DZ,
                out T1[i],
                out T2[i]);
                // P over molecular backscatter; its minimum marks the range whose return is
                // closest to purely molecular.
                valueArray[i] = totalABPr[i] / T2[i];
            }


            // With IMax at 50 or below there is no search and the reference sits at bin IMax
            // itself.
            if (IMax > 50)
            {
                for (int i = 50; i < IMax; i++)
                {
                    if (valueArray[i] < realMin)
                    {
                        realMin = valueArray[i];
                        realI = i;
                    }
                }
            }
            else
            {
                realI = IMax;
            }

            // Seeds the reference bin with the magnitude of F_Const's estimate, dropping its sign.
            ExtAerosol[realI] = Math.Abs(F_Const0);
            for (int i = realI; i > 0; i--)
            {
                // Backward step from bin i to i−1: the exponent is (S1 − molecular lidar
                // ratio)·(β_mol[i−1] + β_mol[i])·resolution, and the new value comes from the
                // ratio of the two P values, the known extinction at i and the molecular terms.
                PR1Y = (S1 - MolecularLidarRatio) * (T2[i - 1] + T2[i]) * resolution;

                float DZ1 = (i + 1) * resolution;
                C61(temperature,
                pitch,
                pressure,
                altitude,
                DZ1,
                out T1[i],
                out T2[i]);
                float DZ2 = i * resolution;
                C61(temperature,
                pitch,
                pressure,
                altitude,
                DZ2,
                out T1[i - 1],
                out T2[i - 1]);
                // S1·T1/MolecularLidarRatio turns molecular extinction into the term added to
                // aerosol extinction at the known bin and subtracted at the new one; the absolute
                // value after it keeps backward results non-negative.
                ExtAerosol[i - 1] = (float)(totalABPr[i - 1] * (float)System.Math.Exp(PR1Y) / (totalABPr[i] / (ExtAerosol[i] + T1[i] * S1 / MolecularLidarRatio) + (totalABPr[i] + totalABPr[i - 1] * (float)System.Math.Exp(PR1Y)) * resolution) - S1 * T1[i - 1] / MolecularLidarRatio);
                ExtAerosol[i - 1] = Math.Abs(ExtAerosol[i - 1]);
            }
            // Forward step from i to i+1 uses the negative exponent and a minus in the
            // denominator, and its results keep their sign. It reaches index IMax, so totalABPr
            // and ExtAerosol need IMax+1 entries.
            for (int i = realI; i < IMax; i++)
            {
                PR1Y = (S1 - MolecularLidarRatio) * (T2[i + 1] + T2[i]) * resolution;


                float DZ1 = (i + 1) * resolution;
                C61(temperature,
                pitch,
                pressure,
                altitude,
                DZ1,
                out T1[i],
                out T2[i]);
                float DZ2 = (i + 2) * resolution;
                C61(temperature,
                pitch,
                pressure,
                altitude,
                DZ2,
                out T1[i + 1],
                out T2[i + 1]);
                ExtAerosol[i + 1] = (float)(totalABPr[i + 1] * (float)Math.Exp(-1 * PR1Y) / (totalABPr[i] / (ExtAerosol[i] + T1[i] * S1 / MolecularLidarRatio) - (totalABPr[i] + totalABPr[i + 1] * (float)Math.Exp(-1 * PR1Y)) * resolution) - S1 * T1[i + 1] / MolecularLidarRatio);
                ExtAerosol[i + 1] = (ExtAerosol[i + 1]);
            }
            // Scaling by 1000 covers the whole array and extTotal adds molecular extinction at the
            // same scale; bins past IMax keep whatever ExtAerosol held on entry, scaled.
            for (int i = 0; i < ExtAerosol.Length; i++)
            {
                ExtAerosol[i] = ExtAerosol[i] * 1000;
                extTotal[i] = ExtAerosol[i] + T1[i] * 1000;
            }
            // Optical depth is summed only when pitch exceeds asin(0.25), about 14.48 degrees; at
            // lower pitch AOD stays 0 and becomes NaN below.
            if (pitch > Math.Asin(0.25) / DegToRad)
            {
                // Integrates along the beam up to the range that reaches 2500 m height: at pitch
                // 90 and resolution 15 that is 166 bins, summing trapezoids over bins 1 to 165
                // with width resolution/1000.
                int IMax1 = (int)(2500 / Math.Sin(DegToRad * pitch) / resolution);
                for (int i = 2; i < IMax1; i++)
                {
                    if ((!float.IsNaN(ExtAerosol[i])) && (!float.IsNaN(ExtAerosol[i - 1])))
                        AOD = AOD + (ExtAerosol[i] + ExtAerosol[i - 1]) * resolution / 1000 / 2;
                }
            }
            // An exact zero sum is reported as NaN, so the caller sees no-data and low-pitch cases
            // alike.
            if (AOD == 0)
            {
                AOD = float.NaN;
            }
        }





        /// <summary>
        /// 气溶胶消光系数(远场迭代极小值)
        /// </summary>
        /// <param name="totalABPr"></param>
        /// <param name="resolution"></param>
        /// <param name="rMax"></param>
        /// <param name="temperature"></param>
        /// <param name="pressure"></param>
        /// <param name="altitude"></param>
        /// <param name="pitch"></param>
        /// <param name="S1"></param>
        /// <param name="cloudbase"></param>
        /// <param name="AOD"></param>
        /// <param name="ExtAerosol"></param>
        /// <param name="extTotal"></param>
        public static void FV_FarEndIteration(float[] totalABPr,
            float resolution,
            float rMax,
            float temperature,
            float pressure,
            float altitude,
            float pitch,
            float S1,
            float[] cloudbase,

            out float AOD,
            float[] ExtAerosol,
            float[] extTotal)
        {


            float realMin = float.MaxValue;
            AOD = 0;
            float[] T1 = new float[totalABPr.Length];
            float[] T2 = new float[totalABPr.Length];

            float DZ;
            int realI = -1;
            if (float.IsNaN(rMax))
                return;

            // The reference extinction here is a fixed 1e-7, not a fitted value.
            float F_Const0 = (float)(System.Math.Pow(10, -7));




            for (int i = 0; i < totalABPr.Length; i++)
            {
                DZ = (i + 1) * resolution;
                C61(temperature,
                pitch,
                pressure,
                altitude,
                DZ,
                out T1[i],
                out T2[i]);
                // The reference bin is the smallest positive P over molecular backscatter beyond
                // 2000 m and at or below both rMax and 6500 m; nothing is searched when rMax is
                // under 2000.
                if (rMax >= 2000)
                {
                    if (DZ <= rMax && DZ < 6500)
                    {
                        if (resolution * (i + 1) > 2000)
                        {
                            if (totalABPr[i] > 0 && totalABPr[i] / T2[i] < realMin)
                            {
                                realMin = totalABPr[i] / T2[i];
                                realI = i;
                            }
                        }
                    }
                }
            }

            // Without a candidate the reference falls back to bin rMax/resolution; that index is
            // beyond IMax, so only the backward pass runs.
            if (realI == -1)
            {
                realI = (int)(rMax / resolution);
            }


            int IMax = (int)(rMax / resolution) - 1;

            double PR1Y = 0;
            // All molecular terms were filled in the first loop, so the passes below need no
            // further C61 calls.
            ExtAerosol[realI] = F_Const0;

            for (int i = realI; i > 0; i--)
            {
                PR1Y = (S1 - MolecularLidarRatio) * (T2[i - 1] + T2[i]) * resolution;
                ExtAerosol[i - 1] = (float)(totalABPr[i - 1] * (float)System.Math.Exp(PR1Y) / (totalABPr[i] / (ExtAerosol[i] + T1[i] * S1 / MolecularLidarRatio) + (totalABPr[i] + totalABPr[i - 1] * (float)System.Math.Exp(PR1Y)) * resolution) - S1 * T1[i - 1] / MolecularLidarRatio);
                ExtAerosol[i - 1] = Math.Abs(ExtAerosol[i - 1]);
            }
            for (int i = realI; i < IMax; i++)
            {
                PR1Y = (S1 - MolecularLidarRatio) * (T2[i + 1] + T2[i]) * resolution;
                ExtAerosol[i + 1] = (float)(totalABPr[i + 1] * (float)Math.Exp(-1 * PR1Y) / (totalABPr[i] / (ExtAerosol[i] + T1[i] * S1 / MolecularLidarRatio) - (totalABPr[i] + totalABPr[i + 1] * (float)Math.Exp(-1 * PR1Y)) * resolution) - S1 * T1[i + 1] / MolecularLidarRatio);
                // Forward results are made non-negative here, like the backward ones.
                ExtAerosol[i + 1] = Math.Abs(ExtAerosol[i + 1]);
            }
            for (int i = 0; i < ExtAerosol.Length; i++)
            {
                ExtAerosol[i] = ExtAerosol[i] * 1000;
                extTotal[i] = ExtAerosol[i] + T1[i] * 1000;
            }
            if (pitch > Math.Asin(0.25) / DegToRad)
            {
                int IMax1 = (int)(2500 / Math.Sin(DegToRad * pitch) / resolution);
                for (int i = 2; i < IMax1; i++)
                {
                    if ((!float.IsNaN(ExtAerosol[i])) && (!float.IsNaN(ExtAerosol[i - 1])))
                        AOD = AOD + (ExtAerosol[i] + ExtAerosol[i - 1]) * resolution / 1000 / 2;
                }
            }
            if (AOD == 0)
            {
                AOD = float.NaN;
            }
        }






        /// <summary>
        /// 气溶胶消光系数(移动窗口斜率)
        /// </summary>
        /// <param name="totalABPr"></param>
        /// <param name="resolution"></param>
        /// <param name="rMax"></param>
        /// <param name="temperature"></param>
        /// <param name="pressure"></param>
        /// <param name="altitude"></param>
        /// <param name="pitch"></param>
        /// <param name="S1"></param>
        /// <param name="cloudbase"></param>
        /// <param name="AOD"></param>
        /// <param name="ExtAerosol"></param>
        /// <param name="extTotal"></param>
        public static void FV_MovingSlope(float[] totalABPr,
            float resolution,
            float rMax,
            float temperature,
            float pressure,
            float altitude,
            float pitch,
            float S1,
            float[] cloudbase,

            out float AOD,
            float[] ExtAerosol,
            float[] extTotal,

            float[] extAerosolParams,
            bool dignostic)
        {


            // Same backward and forward inversion as FV_Slope, seeded at the centre of the
            // farthest linear window from F_MovingFitConst. On a NaN rMax or no linear window it
            // returns with AOD 0, not NaN, and the output arrays untouched.
            AOD = 0;
            float[] T1 = new float[totalABPr.Length];
            float[] T2 = new float[totalABPr.Length];

            int realI = -1;
            if (float.IsNaN(rMax))
                return;
            float F_Const0 = 0;
            // F_MovingFitConst also replaces totalABPr values over its span with their absolute
            // values, and those are the values inverted below.
            F_MovingFitConst(totalABPr, temperature, pitch, pressure, altitude, rMax, resolution, cloudbase, extAerosolParams, dignostic, out F_Const0, out realI);
            if (realI == -1)
                return;



            // The forward pass runs to IMax = rMax/resolution, one bin further than in
            // FV_FarEndIteration.
            int IMax = (int)(rMax / resolution);


            double PR1Y = 0;

            float[] tmpAerosolExt = new float[totalABPr.Length];

            ExtAerosol[realI] = Math.Abs(F_Const0);
            for (int i = realI; i > 0; i--)
            {
                // The C61 calls fill the current pair before the exponent uses it.
                float DZ1 = (i + 1) * resolution;
                C61(temperature, pitch, pressure, altitude, DZ1, out T1[i], out T2[i]);
                float DZ2 = i * resolution;
                C61(temperature, pitch, pressure, altitude, DZ2, out T1[i - 1], out T2[i - 1]);
                PR1Y = (S1 - MolecularLidarRatio) * (T2[i - 1] + T2[i]) * resolution;
                ExtAerosol[i - 1] = (float)(totalABPr[i - 1] * (float)System.Math.Exp(PR1Y) / (totalABPr[i] / (ExtAerosol[i] + T1[i] * S1 / MolecularLidarRatio) + (totalABPr[i] + totalABPr[i - 1] * (float)System.Math.Exp(PR1Y)) * resolution) - S1 * T1[i - 1] / MolecularLidarRatio);
                ExtAerosol[i - 1] = Math.Abs(ExtAerosol[i - 1]);
            }
            for (int i = realI; i < IMax; i++)
            {
                float DZ1 = (i + 1) * resolution;
                C61(temperature, pitch, pressure, altitude, DZ1, out T1[i], out T2[i]);
                float DZ2 = (i + 2) * resolution;
                C61(temperature, pitch, pressure, altitude, DZ2, out T1[i + 1], out T2[i + 1]);
                PR1Y = (S1 - MolecularLidarRatio) * (T2[i + 1] + T2[i]) * resolution;
                ExtAerosol[i + 1] = (float)(totalABPr[i + 1] * (float)Math.Exp(-1 * PR1Y) / (totalABPr[i] / (ExtAerosol[i] + T1[i] * S1 / MolecularLidarRatio) - (totalABPr[i] + totalABPr[i + 1] * (float)Math.Exp(-1 * PR1Y)) * resolution) - S1 * T1[i + 1] / MolecularLidarRatio);
                ExtAerosol[i + 1] = (ExtAerosol[i + 1]);
            }



            for (int i = 0; i < ExtAerosol.Length; i++)
            {
                ExtAerosol[i] = ExtAerosol[i] * 1000;
                extTotal[i] = ExtAerosol[i] + T1[i] * 1000;
            }
            if (pitch > Math.Asin(0.25) / DegToRad)
            {
                int IMax1 = (int)(2500 / Math.Sin(DegToRad * pitch) / resolution);
                for (int i = 2; i < IMax1; i++)
                {
                    if ((!float.IsNaN(ExtAerosol[i])) && (!float.IsNaN(ExtAerosol[i - 1])))
                        AOD = AOD + (ExtAerosol[i] + ExtAerosol[i - 1]) * resolution / 1000 / 2;
                }
            }
            if (AOD == 0)
            {
                AOD = float.NaN;
            }
        }




        public static void Cal(float temperature,
            float pitch,
            float pressure,
            float altitude,
            float rMax,
            float resolution,
            int I,
            out float[] cal)
        {


            int IMax = (int)(rMax / resolution);

            float DZ = 0;
            float[] molecularExt = new float[I];
            float[] molecularBs = new float[I];
            cal = new float[I];
            for (int i = 0; i < IMax - 1; i++)
            {
                cal[i] = 0;
                for (int j = i; j < IMax - 1; j++)
                {
                    DZ = (j + 1) * resolution;
                    C61(temperature,
                    pitch,
                    pressure,
                    altitude,
                    DZ,
                    out molecularExt[j],
                    out molecularBs[j]);
                    C61(temperature,
                    pitch,
                    pressure,
                    altitude,
                    DZ + resolution,
                    out molecularExt[j + 1],
                    out molecularBs[j + 1]);
                    cal[i] = cal[i] + ((molecularExt[j] + molecularExt[j + 1]) / 2 * resolution);
                }
            }

            // Molecular extinction at bin IMax−1 is computed again here so the last trapezoid can
            // pair it with bin IMax−2.
            C61(temperature,
            pitch,
            pressure,
            altitude,
            IMax * resolution,
            out molecularExt[IMax - 1],
            out molecularBs[IMax - 1]);

            cal[IMax - 1] = cal[IMax - 2] + (((molecularExt[IMax - 1] + molecularExt[IMax - 2]) / 2) * resolution);


            for (int i = IMax; i < I - 1; i++)
            {
                cal[i] = 0;
                for (int j = IMax; j < i; j++)
                {
                    DZ = (j + 1) * resolution;
                    C61(temperature,
                    pitch,
                    pressure,
                    altitude,
                    DZ,
                    out molecularExt[j],
                    out molecularBs[j]);
                    C61(temperature,
                    pitch,
                    pressure,
                    altitude,
                    DZ + resolution,
                    out molecularExt[j + 1],
                    out molecularBs[j + 1]);
                    cal[i] = cal[i] + ((molecularExt[j] + molecularExt[j + 1]) / 2 * resolution);
                }
            }
        }




        /// <summary>
        /// 气溶胶消光系数(前向迭代)
        /// </summary>
        /// <param name="totalABPr"></param>
        /// <param name="resolution"></param>
        /// <param name="rMax"></param>
        /// <param name="temperature"></param>
        /// <param name="pressure"></param>
        /// <param name="altitude"></param>
        /// <param name="pitch"></param>
        /// <param name="S1"></param>
        /// <param name="AOD"></param>
        /// <param name="ExtAerosol"></param>
        /// <param name="extTotal"></param>
        public static void FH(float[] totalABPr,
            float resolution,
            float rMax,
            float temperature,
            float pressure,
            float altitude,
            float pitch,
            float S1,
            out float AOD,
            float[] ExtAerosol,
            float[] extTotal)
        {
            // Finds aerosol extinction by iterating the far-end value: starting from 0 at bin
            // IMax, each round adds 1e-5, runs the backward inversion to bin 0, and compares the
            // far-end value with the mean over bins IMin to IMax−1. Molecular terms are filled
            // once before the loop.
            AOD = 0;
            float[] T1 = new float[totalABPr.Length];
            float[] T2 = new float[totalABPr.Length];
            float DZ;
            int IMax = (int)(rMax / resolution);
            // IMin is the bin at 500 m, 33 at resolution 15; IMax must lie beyond it or the method
            // returns with AOD 0.
            int IMin = (int)(500 / resolution);

            if (IMax <= IMin)
                return;

            for (int i = 0; i < totalABPr.Length; i++)
            {

                DZ = (i + 1) * resolution;
                C61(temperature,
                pitch,
                pressure,
                altitude,
                DZ,
                out T1[i],
                out T2[i]);

            }

            double PR1Y = 0;

            ExtAerosol[IMax] = 0;
            float delta = (float)System.Math.Pow(10, -5);
            float e = 0;
            float ExtMiu = 0;
            float sum_Ext = 0;

            int inumber = 0;
            // At most 1001 rounds, so the far-end value never exceeds 1001·1e-5, about 0.01,
            // before scaling.
            do
            {
                ExtAerosol[IMax] = ExtAerosol[IMax] + delta;
                inumber = inumber + 1;
                sum_Ext = 0;
                for (int i = IMax; i > 0; i--)
                {
                    PR1Y = (S1 - MolecularLidarRatio) * (T2[i - 1] + T2[i]) * resolution;
                    ExtAerosol[i - 1] = (float)(totalABPr[i - 1] * (float)System.Math.Exp(PR1Y) / (totalABPr[i] / (ExtAerosol[i] + T1[i] * S1 / MolecularLidarRatio) + (totalABPr[i] + totalABPr[i - 1] * (float)System.Math.Exp(PR1Y)) * resolution) - S1 * T1[i - 1] / MolecularLidarRatio);
                    ExtAerosol[i - 1] = System.Math.Abs(ExtAerosol[i - 1]);
                    if (i - 1 >= IMin)
                        sum_Ext = sum_Ext + ExtAerosol[i - 1];
                }

                ExtMiu = sum_Ext / (IMax - IMin);
                // Relative deviation of the far end from the mean: with mean 0.002 and far end
                // 0.0017, e is −0.15 and the loop ends. A NaN e also ends it, because any
                // comparison with NaN is false.
                e = (ExtAerosol[IMax] - ExtMiu) / ExtMiu;
            }
            while ((e >= -0.1) && (inumber <= 1000)) ;



            for (int i = 0; i < ExtAerosol.Length; i++)
            {
                ExtAerosol[i] = ExtAerosol[i] * 1000;
                extTotal[i] = ExtAerosol[i] + T1[i] * 1000;
            }
            if (pitch > Math.Asin(0.25) / DegToRad)
            {
                int IMax1 = (int)(2500 / Math.Sin(DegToRad * pitch) / resolution);
                for (int i = 2; i < IMax1; i++)
                {
                    if ((!float.IsNaN(ExtAerosol[i])) && (!float.IsNaN(ExtAerosol[i - 1])))
                        AOD = AOD + (ExtAerosol[i] + ExtAerosol[i - 1]) * resolution / 1000 / 2;
                }
            }
            if (AOD == 0)
            {
                AOD = float.NaN;
            }
        }





        /// <summary>
        /// 粒子谱分布
        /// </summary>
        ///Channel=CHA+ChB*ChanalRatio
        /// <param name="Theta1"></param> 辐射谱线退偏率
        /// <param name="Theta2"></param>辐射谱线退偏率
        /// <param name="channel"></param>
        /// <param name="dpr"></param>
        /// <param name="extDust"></param>非球形粒子消光系数
        /// <param name="extSpherical"></param>球形粒子消光系数
        public static void C7(float theta1,
            float theta2,
            float[] extTotal,
            float[] dpr,
            float[] extDust,
            float[] extSpherical)
        {
            // Splits total extinction into non-spherical and spherical parts with weight W = (dpr
            // − θ2)(1 + θ1)/((1 + dpr)(θ1 − θ2)). W is 0 at dpr = θ2 and 1 at dpr = θ1; θ1 0.3, θ2
            // 0.02 and dpr 0.16 give W ≈ 0.56. W is not clamped, so a dpr outside that range makes
            // one part negative, and θ1 equal to θ2 divides by zero.
            float W = 0;
            for (int i = 0; i < extTotal.Length; i++)
            {
                //粒子消光/总粒子消光 = DPR
                W = (dpr[i] - theta2) * (1 + theta1) / (1 + dpr[i]) / (theta1 - theta2);
                extSpherical[i] = (1 - W) * extTotal[i];    //球形消光粒子
                extDust[i] = W * extTotal[i];      //非纯球象消光粒子
            }
        }








        /// <summary>
        ///  PM10
        ///Channel=CHA+ChB*ChanalRatio
        /// </summary>
        /// <param name="pmMethod"></param>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="humidity"></param>
        /// <param name="extTotal"></param>
        /// <param name="pm10">PM10</param>
        /// <param name="pm2dot5">PM2.5</param>
        public static void C8(PMMethod pmMethod,
            float A,
            float B,
            float humidity,
            float[] extTotal,
            float[] pm10,
            float[] pm2dot5)
        {
            // PM2.5 uses a third of the PM10 coefficient A in both methods, while B is shared.
            float eta = A / 3;
            switch (pmMethod)
            {
                // Power law: PM10 = A·ext^B and PM2.5 = (A/3)·ext^B.
                case PMMethod.KG://PM=A*(Ext^B)
                    for (int i = 0; i < extTotal.Length; i++)
                    {
                        pm10[i] = A * (float)Math.Pow(extTotal[i], B);
                        pm2dot5[i] = eta * (float)Math.Pow(extTotal[i], B);
                    }
                    break;
                case PMMethod.WEIDUANJIANG://体积浓=ext/(1-RH)^-1+B
                    for (int i = 0; i < extTotal.Length; i++)
                    {
                        // Dividing by (1 − RH/100)^−1 multiplies by (1 − RH/100): at 60% humidity
                        // PM10 = 0.4·A·ext + B. At 100% the power is infinite, the product term
                        // becomes 0 and both results equal B.
                        pm10[i] = A * extTotal[i] / (float)Math.Pow(1 - humidity / 100d, -1) + B;
                        pm2dot5[i] = eta * extTotal[i] / (float)Math.Pow(1 - humidity / 100d, -1) + B;
                    }
                    break;
                default:
                    break;

            }
        }






        /// <summary>
        /// 能见度
        /// </summary>
        public static void C9(float[] extTotal,
            float[] visibility)
        {

            for (int i = 0; i < extTotal.Length; i++)
            {
                // Visibility is 3.912 divided by extinction, so an extinction of 0.3912 per km
                // gives 10 km; zero extinction yields infinity and a negative one a negative
                // visibility.
                visibility[i] = (float)3.912 / extTotal[i];
            }
        }



        /// <summary>
        /// Combines the channels as A + B·ChanalRatio in double precision and passes the same
        /// profile to the boundary-layer and cloud-base searches, which each smooth and
        /// differentiate it on their own.
        /// </summary>
        public static void C4(float[] APr,
            float[] BPr,
            float resolution,
            float AnglePitch,
            float CLholdline,
            float PBLholdline,
            float ChanalRatio,
            float minPBL,
            float MaxPBL,
            float[] PBL,
            float[] CloudBase,
            float[] totalPRDerivative, bool dignostic)
        {

            double[] ABPR = new double[APr.Length];

            for (int i = 0; i < ABPR.Length; i++)
            {
                ABPR[i] = APr[i] + BPr[i] * ChanalRatio;
            }
            C41(ABPR, resolution, AnglePitch, PBLholdline, minPBL, MaxPBL, PBL, totalPRDerivative, dignostic);
            C42(ABPR, resolution, AnglePitch, CLholdline, CloudBase);
        }



        /// <summary>
        /// Finds up to two boundary-layer heights as the strongest negative gradients of the
        /// smoothed combined signal between minPBL and MaxPBL. Only PBL slots 0 and 1 are written,
        /// and each stays NaN unless its candidate passes the checks.
        /// </summary>
        public static void C41(double[] ABPR,
            float resolution,
            float AnglePitch,
            float PBLholdline,
            float minPBL,
            float MaxPBL,
            float[] PBL,
            float[] totalPRDerivative, bool dignostic)
        {

            PBL[0] = float.NaN;
            PBL[1] = float.NaN;
            double[] A1PR = new double[ABPR.Length];
            double[] A1PRL1 = new double[ABPR.Length];
            double[] A1PRLn1 = new double[ABPR.Length];
            double[] A1PRLn2 = new double[ABPR.Length];
            float sinPitch = (float)System.Math.Sin(DegToRad * AnglePitch);


            SavitzkyGolay sgFilter = new SavitzkyGolay(51, 0, 4);
            sgFilter.Apply(ABPR, A1PR);

            // A1PRLn1 is the smoothed profile the derivative is taken from.
            SavitzkyGolay sgFilter1 = new SavitzkyGolay(51, 0, 4);
            sgFilter1.Apply(ABPR, A1PRLn1);

            // Derivative order 1 gives the change per bin of the smoothed profile.
            SavitzkyGolay sgFilter2 = new SavitzkyGolay(21, 1, 2);      //前面的平滑是为了求一阶导数
            sgFilter2.Apply(A1PRLn1, A1PRLn2);

            // Dividing by resolution turns change per bin into change per metre, the unit
            // PBLholdline is compared in.
            for (int i = 0; i < A1PRLn2.Length; i++)
            {
                A1PRLn2[i] = (A1PRLn2[i] / resolution);
            }



            // n1 bounds slant bins from minPBL without the pitch; n2 turns MaxPBL as a height into
            // slant bins by dividing by sin(pitch). minPBL 100, MaxPBL 3000, pitch 90 and
            // resolution 15 give bins 7 through 200.
            float n1 = minPBL / resolution;
            float n2 = MaxPBL / sinPitch / resolution;




            // Only derivatives below PBLholdline inside that band are kept; every other bin stays
            // 0, which the searches below treat as no candidate.
            for (int i = 0; i < A1PRLn2.Length; i++)
            {
                if (i > n1 && i <= n2 && A1PRLn2[i] < PBLholdline)
                {
                    A1PRL1[i] = A1PRLn2[i];
                }
            }

            int minIndex = -1;



            for (int j = 0; j < 2; j++)     //根据一阶导数带情况求出第一个，第二个边界层频次
            {
                // Before the second pass, 12 bins either side of the first minimum are cleared so
                // the second pick belongs to a different layer.
                if (minIndex != -1 && j < 2)
                {
                    ZeroFromCenterPoint(A1PRL1, minIndex, 12, 12);
                }

                double minValue = double.MaxValue;


                for (int i = 0; i < A1PRL1.Length; i++)
                {
                    if (j < 2)
                        if ((A1PRL1[i] < minValue))
                        {
                            minIndex = i;
                            minValue = A1PRL1[i];
                        }
                }

                // A pick counts only if its value is nonzero and the 3 bins on each side are all
                // below 0, which rejects single-bin spikes.
                if (j < 2 && minValue != 0 && GetArrayConsistent(A1PRL1, minIndex, 3, 3, 0, false))  //分别求两次最小值
                {
                    // Height is bin index times resolution times sin(pitch), turning slant range
                    // into height.
                    PBL[j] = minIndex * resolution * sinPitch;
                }
            }
            //求边界层

            if (PBL[0] != float.NaN && !(PBL[1] == float.NaN))
            {
                // Puts the lower height first; the swap happens only when both slots hold numbers
                // and the first is larger, since comparisons with NaN are false.
                if (PBL[0] > PBL[1])    //如果第一个边界层频次大于第二个，则交换，目的是让第一个为小
                {
                    float temp = PBL[0];
                    PBL[0] = PBL[1];
                    PBL[1] = temp;
                }
            }

            // Copies the per-metre derivative for diagnostics; totalPRDerivative must not be
            // longer than the profile.
            if (dignostic && totalPRDerivative != null)
            {
                for (int i = 0; i < totalPRDerivative.Length; i++)
                    totalPRDerivative[i] = (float)A1PRLn2[i];
            }
        }




        /// <summary>
        /// Finds up to four cloud-base heights as strong positive gradients of the combined signal
        /// and returns them in ascending order, with 0 in slots not found. The final sort builds a
        /// sorted copy with OrderBy and ToArray before CopyTo writes it back, so the zeros come
        /// first: heights 3000 and 1500 end as 0, 0, 1500, 3000.
        /// </summary>
        public static void C42(double[] ABPR,
            float resolution,
            float AnglePitch,
            float CLholdline,
            float[] CloudBase)
        {
            CloudBase[0] = 0;
            CloudBase[1] = 0;
            CloudBase[2] = 0;
            CloudBase[3] = 0;
            double[] A1PRLn1 = new double[ABPR.Length];
            double[] A1PRLn2 = new double[ABPR.Length];
            double[] A1PRL1 = new double[ABPR.Length];
            float sinPitch = (float)System.Math.Sin(DegToRad * AnglePitch);


            // A 21-point smoothing window, narrower than the 51 points used for the boundary
            // layer, so the derivative follows shorter features.
            SavitzkyGolay sgFilter1 = new SavitzkyGolay(21, 0, 4);
            sgFilter1.Apply(ABPR, A1PRLn1);

            SavitzkyGolay sgFilter2 = new SavitzkyGolay(21, 1, 2);
            sgFilter2.Apply(A1PRLn1, A1PRLn2);

            for (int i = 0; i < A1PRLn2.Length; i++)
            {
                A1PRLn2[i] = (A1PRLn2[i] / resolution);
            }

            // The search covers 60 m of slant range up to 12000 m of height along the beam: at
            // pitch 90 and resolution 15, bins 5 through 800.
            float n1 = 60 / resolution;
            float n2 = 12000 / sinPitch / resolution;//按照视线方向取12000,有扩展性

            for (int i = 0; i < A1PRLn2.Length; i++)
            {
                if (i > n1 && i <= n2 && A1PRLn2[i] >= CLholdline)
                {
                    A1PRL1[i] = A1PRLn2[i];
                }
            }

            int maxIndex = -1;

            // Four passes; each later pass first clears 4 bins either side of the previous
            // maximum.
            for (int j = 0; j < 4; j++)
            {
                if (maxIndex != -1)
                    ZeroFromCenterPoint(A1PRL1, maxIndex, 4, 4);

                double maxValue = double.MinValue;

                // Bins below 30 are never picked. If nothing nonzero remains, bin 30 becomes the
                // pick and fails the checks below, so its slot stays 0.
                for (int i = 30; i < A1PRL1.Length; i++)
                {
                    if (A1PRL1[i] > maxValue)
                    {
                        maxIndex = i;
                        maxValue = A1PRL1[i];
                    }
                }








                // Accepted only if the combined signal is positive at the pick and the 7 bins
                // after it, and the kept derivative is positive from 4 bins before to 4 bins
                // after.
                if (GetArrayConsistent(ABPR, maxIndex, 0, 7, 0, true) && GetArrayConsistent(A1PRL1, maxIndex, 4, 4, 0, true))
                {
                    CloudBase[j] = maxIndex * resolution * sinPitch;
                }
            }



            //排序CloudBase
            CloudBase.OrderBy(a => a).ToArray().CopyTo(CloudBase, 0);   //排序ASC

        }




        /// <summary>
        /// Tests whether every element from middle−left to middle+right inclusive is strictly
        /// greater than value, or strictly less when greater is false. A window that runs past
        /// either end returns false instead of being clipped.
        /// </summary>
        static bool GetArrayConsistent(double[] array, int middle, int left, int right, double value, bool greater)
        {
            bool ret = true;
            if (middle - left < 0 || middle + right >= array.Length)
            {
                return false;
            }
            else
            {
                int start = middle - left;
                int end = middle + right;

                for (int i = start; i <= end; i++)
                {
                    if (greater)
                    {
                        if (!(array[i] > value))
                        {
                            ret = false;
                            break;
                        }

                    }
                    else
                    {
                        if (!(array[i] < value))
                        {
                            ret = false;
                            break;
                        }
                    }
                }
            }
            return ret;
        }



        /// <summary>
        /// Zeroes middle−left to middle+right inclusive, clipped to the array bounds, so picks near
        /// either end still clear what lies inside.
        /// </summary>
        static void ZeroFromCenterPoint(double[] array, int middle, int left, int right)
        {
            int start = middle - left < 0 ? 0 : middle - left;
            int end = middle + right >= array.Length ? array.Length - 1 : middle + right;
            for (int i = start; i <= end; i++)
                array[i] = 0;
        }








        /// <summary>
        /// Builds the combined P(r) that the extinction inversions use, stores both channels scaled
        /// by 10^−6, and stores ln of the combined profile after 51-point Savitzky–Golay smoothing.
        /// lnPr2 must be at least as long as APr. Non-positive combined values give NaN or negative
        /// infinity in the log, which the filter can carry into neighbouring bins.
        /// </summary>
        public static void C5(float ChanalRatio,
            float[] APr,
            float[] BPr,
            float[] APrFinal,
            float[] BPrFinal,

            float[] totalABPr,
            float[] lnPr2)
        {
            double[] lnTotalPr = new double[lnPr2.Length];
            double[] smoothedLnPr = new double[lnPr2.Length];
            for (int i = 0; i < APr.Length; i++)
            {
                totalABPr[i] = APr[i] + BPr[i] * ChanalRatio;
                lnTotalPr[i] = System.Math.Log(totalABPr[i]);

                APrFinal[i] = APr[i] * (float)(Math.Pow(10, -6));
                BPrFinal[i] = BPr[i] * (float)(Math.Pow(10, -6));
            }

            SavitzkyGolay sgFilter = new SavitzkyGolay(51, 0, 4);
            sgFilter.Apply(lnTotalPr, smoothedLnPr);

            for (int i = 0; i < lnPr2.Length; i++)
            {
                lnPr2[i] = (float)smoothedLnPr[i];
            }
        }



        /// <summary>
        /// 气溶胶消光系数与后向散射系数
        /// </summary>
        public static void C6(ExtMethod extMethod,
            float[] totalABPr,
            float rMax,
            float resolution,
            float temperature,
            float pressure,
            float altitude,
            float pitch,
            float S1,
            out float AOD,
            float[] cloudbase,
            float[] extAerosol,
            float[] extTotal,
            float[] backscattering,
            float[] extAerosolParams,
            bool dignostic)
        {
            // Runs the chosen inversion, then derives aerosol backscatter as extinction over the
            // lidar ratio S1; extAerosol is already scaled by 1000, so backscatter carries the
            // same scale. A null backscattering array skips that step.
            AOD = float.NaN;
            F(extMethod, totalABPr, resolution, rMax, temperature, pressure, altitude, pitch, S1, cloudbase, out AOD, extAerosol, extTotal, extAerosolParams, dignostic);
            if (backscattering != null)
            {
                for (int i = 0; i < extAerosol.Length; i++)
                    backscattering[i] = extAerosol[i] / S1;
            }
        }



        /// <summary>
        /// 分子消光系数与后向散射系数
        /// </summary>
        private static void C61(float temperature,
            float pitch,
            float pressure,
            float altitude,
            float r,
            out float ext,
            out float bs)
        {
            // Height above sea level is the station altitude plus slant range times sin(pitch).
            float height = r * (float)Math.Sin(pitch * DegToRad) + altitude;
            float temp = 0;
            float press = 0;
            // Pressure follows the barometric height formula scaled from the given ground
            // pressure.
            press = pressure * (float)Math.Pow(1 - height / 44331d, 5.26317);
            // Temperature, treated as Celsius, drops 0.65 per 100 m below 11 km, sits 71.5 below
            // the ground value up to 20 km, then rises 1 per km up to 30 km; from 30 km up temp
            // keeps its initial 0.
            if (height < 11000)
                temp = temperature - 0.65f * height / 100;
            else if (height < 20000)
                temp = temperature - 71.5f;
            else if (height < 30000)
                temp = temperature - 71.5f + (height - 20000) / 1000;
            // Worked case: temperature 20, height 1000 m and ground pressure 1013 give temp 13.5
            // and press about 898, so ext ≈ scale · (273/286.5) · (898/1013) ≈ 0.845 · scale.
            ext = MolecularExtinctionScale * (273 / (273 + temp)) * (press / 1013);
            bs = ext * MolecularBackscatterRatio;
        }



        #region Helpers


        /// <summary>
        /// Resamples overlap and afterpulse tables, whose entry k belongs to range (k+1)·15 m, onto
        /// the working resolution. Below 15 m overlap is 1 and afterpulse 0; exact multiples of 15
        /// copy an entry; other ranges interpolate linearly between neighbouring entries.
        /// </summary>
        private static void BuildInterpolatedOverlapAndAfterPulse(float[] overlapA, float[] overlapB, float[] afterPulseA, float[] afterPulseB, float resolution,
            out float[] interpolatedOverlapA, out float[] interpolatedOverlapB, out float[] interpolatedAfterPulseA, out float[] interpolatedAfterPulseB)
        {
            // At exactly 15 the caller's arrays are handed through, so the outputs are the same
            // array objects, not copies.
            if (resolution == 15)
            {
                interpolatedOverlapA = overlapA;
                interpolatedOverlapB = overlapB;
                interpolatedAfterPulseA = afterPulseA;
                interpolatedAfterPulseB = afterPulseB;
            }
            else
            {
                // The resampled grid covers 30000 m. The loop stops one short, so the final entry
                // keeps overlap 0 and afterpulse 0, and C0 then skips the overlap division in that
                // bin.
                int arrayLen = (int)(30000 / resolution);
                interpolatedOverlapA = new float[arrayLen];
                interpolatedOverlapB = new float[arrayLen];
                interpolatedAfterPulseA = new float[arrayLen];
                interpolatedAfterPulseB = new float[arrayLen];

                // The tables need at least 2000 entries, because near 30000 m the interpolation
                // reads entry 1999.
                for (int i = 0; i < arrayLen - 1; ++i)
                {
                    interpolatedOverlapA[i] = 1.0f;
                    interpolatedOverlapB[i] = 1.0f;
                    interpolatedAfterPulseA[i] = 0f;
                    interpolatedAfterPulseB[i] = 0f;

                    float pos = (i + 1) * resolution;

                    if (pos < 15)
                    {
                        continue;   //变化不大
                    }

                    if (pos % 15 == 0)
                    {
                        int idx = (int)(pos / 15) - 1;
                        interpolatedOverlapA[i] = overlapA[idx];
                        interpolatedOverlapB[i] = overlapB[idx];
                        interpolatedAfterPulseA[i] = afterPulseA[idx];
                        interpolatedAfterPulseB[i] = afterPulseB[idx];
                    }
                    else
                    {
                        // Example at resolution 7.5, bin 2: pos 22.5, x0 15 and idx 0 give the
                        // midpoint of entries 0 and 1.
                        float x0 = pos - (pos % 15);
                        int idx = (int)(x0 / 15) - 1;
                        interpolatedOverlapA[i] = GetInterpolationByResolution15(x0, overlapA[idx], overlapA[idx + 1], pos);
                        interpolatedOverlapB[i] = GetInterpolationByResolution15(x0, overlapB[idx], overlapB[idx + 1], pos);
                        interpolatedAfterPulseA[i] = GetInterpolationByResolution15(x0, afterPulseA[idx], afterPulseA[idx + 1], pos);
                        interpolatedAfterPulseB[i] = GetInterpolationByResolution15(x0, afterPulseB[idx], afterPulseB[idx + 1], pos);
                    }
                }
            }
        }

        /// <summary>
        /// Linear interpolation between (x0, value0) and (x1, value1) at pos; equal x0 and x1
        /// divide by zero.
        /// </summary>
        private static float GetInterpolation(float x0, float x1, float value0, float value1, float pos)
        {
            return value0 + (value1 - value0) / (x1 - x0) * (pos - x0);
        }

        /// <summary>
        /// Same interpolation with the spacing fixed at 15 m, the grid of the input tables.
        /// </summary>
        private static float GetInterpolationByResolution15(float x0, float value0, float value1, float pos)
        {
            return value0 + (value1 - value0) / 15 * (pos - x0);
        }

        /// <summary>
        /// Shifts an array by idx positions and zero-fills vacated slots: [5,6,7,8] becomes
        /// [0,5,6,7] for idx 1 and [6,7,8,0] for idx −1. Returns null when origin is null or |idx|
        /// is at least its length.
        /// </summary>
        private static int[] TranslationArray(int[] origin, int idx)
        {
            int[] shifted = null;
            if (origin != null && origin.Length > Math.Abs(idx))      //传入这里的参数可能为负数
            {
                shifted = new int[origin.Length];
                Helper.ZeroMe(shifted);
                if (idx > 0)
                {
                    for (int i = idx; i < origin.Length; i++)
                        shifted[i] = origin[i - idx];
                }
                else
                {
                    for (int i = 0; i < origin.Length - Math.Abs(idx); i++)
                    {
                        shifted[i] = origin[i + Math.Abs(idx)];
                    }
                }
            }
            return shifted;
        }
        #endregion
    }
}
