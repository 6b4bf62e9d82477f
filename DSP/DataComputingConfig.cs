/*
 * Holds a default noise threshold setting and a struct that carries one processing run's per-bin
 * profile arrays plus a few scalar results. Create sizes the profile arrays to a given length, and
 * Init builds the same layout with empty profile arrays. Both allocate the small fixed arrays and
 * add the diagnostic arrays only when the flag is set.
 */
namespace DSP
{
    public class DataComputingConfig
    {
        public DataComputingConfig()
        {

            // Default noise threshold; callers can replace it through the property setter.
            RangeOfNoise = 25000;
        }
        /// <summary>
        /// 噪声判定阈值；未协商确定。
        /// </summary>
        public float RangeOfNoise { get; set; }
       
    }
    /// <summary>
    /// As a struct, assigning a ProcessResult copies only the array references, so both copies
    /// share and modify the same buffers.
    /// </summary>
    public struct ProcessResult
    {
        public float[] CHAPR2;
        public float[] CHBPR2;
        public float[] CHARAW;
        public float[] CHBRAW;
        public float[] Cloudbase;
        public float[] DPR;
        public float[] ExtAerosol;
        public float[] ExtDust;
        public float[] ExtIce;
        public float[] ExtSpherical;
        public float[] PBL;
        public float[] PM10;
        public float[] PM2Dot5;
        public float[] Visibility;
        public float[] CHASNR;
        public float[] CHBSNR;
        public float[] TotalPRDerivative;
        public float[] BackScattering;
        public float[] LnPr2;
        public float[] LnPr2Reverse;
        public float [] HorVisibilityParams;
        public float[] ExtAerosolParams;
        public float HorVisibility;
        public float AOD;

        /// <summary>
        /// Neither Create nor Init sets rMax, HorVisibility or AOD, so they stay 0 until assigned
        /// elsewhere.
        /// </summary>
        public float rMax;
        
        /// <summary>
        /// Every per-bin array gets the same length; for example, Create(1000) gives thirteen
        /// float[1000] profiles, while PBL, Cloudbase and HorVisibilityParams keep 2, 4 and 5
        /// slots. A negative length throws OverflowException.
        /// </summary>
        public static ProcessResult Create( int length ,bool dignostic =false)
        {
            var ret = new ProcessResult();
            ret.CHAPR2 =new float[length];
            ret.CHBPR2 = new float[length];
            ret.DPR = new float[length];
            ret.BackScattering = new float[length];
            ret.ExtAerosol = new float[length];
            ret.ExtDust = new float[length];
            ret.ExtIce = new float[length];
            ret.ExtSpherical = new float[length];
            ret.PM10 = new float[length];
            ret.PM2Dot5 = new float[length];
            ret.Visibility = new float[length];
            ret.LnPr2 = new float[length];
            ret.LnPr2Reverse = new float[length];
            ret.PBL = new float[2];
            ret.Cloudbase= new float[4];
            ret.HorVisibilityParams = new float[5];
            // Without the flag, CHARAW, CHBRAW, both SNR arrays, TotalPRDerivative and
            // ExtAerosolParams remain null, so readers must check for null before use.
            if (dignostic)
            {
                ret.CHARAW = new float[length];
                ret.CHBRAW = new float[length];
                ret.CHBSNR = new float[length];
                ret.CHASNR = new float[length];
                ret.TotalPRDerivative = new float[length];
                ret.ExtAerosolParams = new float[5];
            }
            return ret;
        }


        /// <summary>
        /// Same layout as Create(0): profile arrays are empty rather than null, so reading Length
        /// or looping over them is valid before any data arrives.
        /// </summary>
        public static ProcessResult Init( bool dignostic = false)
        {
            var ret = new ProcessResult();
            var length = 0;
            ret.CHAPR2 = new float[length];
            ret.CHBPR2 = new float[length];
            ret.DPR = new float[length];
            ret.BackScattering = new float[length];
            ret.ExtAerosol = new float[length];
            ret.ExtDust = new float[length];
            ret.ExtIce = new float[length];
            ret.ExtSpherical = new float[length];
            ret.PM10 = new float[length];
            ret.PM2Dot5 = new float[length];
            ret.Visibility = new float[length];
            ret.LnPr2 = new float[length];
            ret.LnPr2Reverse = new float[length];
            ret.PBL = new float[2];
            ret.Cloudbase = new float[4];
            ret.HorVisibilityParams = new float[5];
            if (dignostic)
            {
                
                ret.CHARAW = new float[length];
                ret.CHBRAW = new float[length];
                ret.CHBSNR = new float[length];
                ret.CHASNR = new float[length];
                ret.TotalPRDerivative = new float[length];
                ret.ExtAerosolParams = new float[5];
            }
            return ret;
        }
    }
       
}
