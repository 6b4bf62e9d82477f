// Stand-in for Altaxo's Savitzky-Golay filter (Altaxo is not served by any registry here): a real
// least-squares polynomial fit over a moving window. Near the ends the window is shifted inside the
// data and the polynomial is evaluated at the point's own position.
using System;

namespace Altaxo.Calc.Regression
{
    public class SavitzkyGolay
    {
        private readonly int _numberOfPoints;
        private readonly int _derivativeOrder;
        private readonly int _polynomialOrder;

        public SavitzkyGolay(int numberOfPoints, int derivativeOrder, int polynomialOrder)
        {
            if (numberOfPoints % 2 == 0 || numberOfPoints < 1)
                throw new ArgumentException("numberOfPoints must be odd and positive");
            if (polynomialOrder >= numberOfPoints || derivativeOrder > polynomialOrder)
                throw new ArgumentException("polynomialOrder must be below numberOfPoints and not below derivativeOrder");
            _numberOfPoints = numberOfPoints;
            _derivativeOrder = derivativeOrder;
            _polynomialOrder = polynomialOrder;
        }

        public void Apply(double[] array, double[] result)
        {
            int n = array.Length;
            int window = Math.Min(_numberOfPoints, n);
            int order = Math.Min(_polynomialOrder, window - 1);
            int half = window / 2;
            for (int i = 0; i < n; i++)
            {
                int start = Math.Max(0, Math.Min(i - half, n - window));
                var c = Fit(array, start, window, order, i);
                // Derivative of the fitted polynomial at x = 0 (the point itself).
                double factorial = 1;
                for (int k = 2; k <= _derivativeOrder; k++)
                    factorial *= k;
                result[i] = _derivativeOrder <= order ? c[_derivativeOrder] * factorial : 0;
            }
        }

        /// <summary>
        /// Least-squares coefficients of y = sum c[k] x^k over the window, with x measured from center.
        /// </summary>
        private static double[] Fit(double[] y, int start, int count, int order, int center)
        {
            int m = order + 1;
            var a = new double[m, m + 1];
            for (int j = 0; j < count; j++)
            {
                double x = start + j - center;
                var powers = new double[2 * m];
                powers[0] = 1;
                for (int k = 1; k < 2 * m; k++)
                    powers[k] = powers[k - 1] * x;
                for (int r = 0; r < m; r++)
                {
                    for (int c = 0; c < m; c++)
                        a[r, c] += powers[r + c];
                    a[r, m] += powers[r] * y[start + j];
                }
            }
            // Gauss-Jordan with partial pivoting on the normal equations.
            for (int col = 0; col < m; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < m; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
                        pivot = r;
                for (int c = 0; c <= m; c++)
                {
                    var t = a[col, c]; a[col, c] = a[pivot, c]; a[pivot, c] = t;
                }
                for (int r = 0; r < m; r++)
                {
                    if (r == col || a[col, col] == 0) continue;
                    double f = a[r, col] / a[col, col];
                    for (int c = col; c <= m; c++)
                        a[r, c] -= f * a[col, c];
                }
            }
            var coef = new double[m];
            for (int r = 0; r < m; r++)
                coef[r] = a[r, r] == 0 ? 0 : a[r, m] / a[r, r];
            return coef;
        }
    }
}
