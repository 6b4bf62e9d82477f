using System;

namespace DSP
{
    /// <summary>
    /// Wavelet denoising: a Haar decomposition of decFactor levels, soft thresholding of the detail
    /// coefficients by the universal threshold, and reconstruction.
    /// </summary>
    public static class DSP_Filter_Wavelet
    {
        public static void C2_wavelet(float[] input, ref float[] output, int decFactor)
        {
            int n = input.Length;
            var data = new double[n];
            for (int i = 0; i < n; i++)
                data[i] = input[i];

            var lengths = new int[Math.Max(decFactor, 0)];
            int len = n;
            int levels = 0;
            double threshold = 0;
            for (; levels < decFactor && len >= 2; levels++)
            {
                lengths[levels] = len;
                int half = len / 2;
                var tmp = new double[len];
                for (int i = 0; i < half; i++)
                {
                    tmp[i] = (data[2 * i] + data[2 * i + 1]) / Math.Sqrt(2);
                    tmp[half + i] = (data[2 * i] - data[2 * i + 1]) / Math.Sqrt(2);
                }
                if (len % 2 == 1)
                    tmp[len - 1] = data[len - 1];
                // Noise scale from the finest details: median absolute deviation / 0.6745.
                if (levels == 0 && half > 0)
                {
                    var details = new double[half];
                    for (int i = 0; i < half; i++)
                        details[i] = Math.Abs(tmp[half + i]);
                    Array.Sort(details);
                    threshold = details[half / 2] / 0.6745 * Math.Sqrt(2 * Math.Log(n));
                }
                for (int i = 0; i < half; i++)
                {
                    double d = tmp[half + i];
                    tmp[half + i] = Math.Sign(d) * Math.Max(Math.Abs(d) - threshold, 0);
                }
                Array.Copy(tmp, data, len);
                len = half;
            }

            for (int level = levels - 1; level >= 0; level--)
            {
                int full = lengths[level];
                int half = full / 2;
                var tmp = new double[full];
                for (int i = 0; i < half; i++)
                {
                    tmp[2 * i] = (data[i] + data[half + i]) / Math.Sqrt(2);
                    tmp[2 * i + 1] = (data[i] - data[half + i]) / Math.Sqrt(2);
                }
                if (full % 2 == 1)
                    tmp[full - 1] = data[full - 1];
                Array.Copy(tmp, data, full);
            }

            if (output == null || output.Length != n)
                output = new float[n];
            for (int i = 0; i < n; i++)
                output[i] = (float)data[i];
        }
    }
}
