using System;

namespace AuraCapturer
{
    /// <summary>
    /// In-place radix-2 fast Fourier transform of 2^nPower complex points. The forward transform
    /// is the plain, unnormalised DFT, X[k] = sum of x[n] * e^(-2 pi i k n / N), which
    /// VectorProcessing.GetPower relies on; the inverse divides by N, so it undoes the forward one.
    /// </summary>
    public class GetFFT
    {
        private int N;
        private int nPower;

        /// <summary>
        /// Sets the transform length to 2^nPower points.
        /// </summary>
        public void init(uint nPower)
        {
            this.nPower = (int)nPower;
            N = 1 << this.nPower;
        }

        /// <summary>
        /// Transforms the first N entries of xRe and xIm in place; bInverse chooses the inverse
        /// direction.
        /// </summary>
        public void run(double[] xRe, double[] xIm, bool bInverse)
        {
            // Reorder the points by bit-reversed index.
            for (int i = 0; i < N; i++)
            {
                int j = 0;
                for (int bit = 0; bit < nPower; bit++)
                {
                    j |= ((i >> bit) & 1) << (nPower - 1 - bit);
                }
                if (j > i)
                {
                    double t = xRe[i]; xRe[i] = xRe[j]; xRe[j] = t;
                    t = xIm[i]; xIm[i] = xIm[j]; xIm[j] = t;
                }
            }

            // Butterflies, from pairs of points up to the whole length.
            double sign = bInverse ? 1.0 : -1.0;
            for (int len = 2; len <= N; len <<= 1)
            {
                double angle = sign * 2.0 * Math.PI / len;
                for (int k = 0; k < len / 2; k++)
                {
                    // One twiddle factor serves the k-th butterfly of every block of len points.
                    double wRe = Math.Cos(angle * k);
                    double wIm = Math.Sin(angle * k);
                    for (int start = 0; start < N; start += len)
                    {
                        int a = start + k;
                        int b = a + len / 2;
                        double tRe = xRe[b] * wRe - xIm[b] * wIm;
                        double tIm = xRe[b] * wIm + xIm[b] * wRe;
                        xRe[b] = xRe[a] - tRe;
                        xIm[b] = xIm[a] - tIm;
                        xRe[a] += tRe;
                        xIm[a] += tIm;
                    }
                }
            }

            if (bInverse)
            {
                for (int i = 0; i < N; i++)
                {
                    xRe[i] /= N;
                    xIm[i] /= N;
                }
            }
        }
    }
}
