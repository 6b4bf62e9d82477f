namespace DSP
{
    /// <summary>
    /// Straight-line least-squares fit y = intercept + slope * x.
    /// </summary>
    public static class H_Slop
    {
        public static void polyfit(float[] x, float[] y, ref float intercept, ref float slope)
        {
            int n = x.Length;
            double sx = 0, sy = 0, sxx = 0, sxy = 0;
            for (int i = 0; i < n; i++)
            {
                sx += x[i];
                sy += y[i];
                sxx += (double)x[i] * x[i];
                sxy += (double)x[i] * y[i];
            }
            double d = n * sxx - sx * sx;
            slope = (float)((n * sxy - sx * sy) / d);
            intercept = (float)((sy - slope * sx) / n);
        }
    }
}
