/*
 * Computes summary numbers from one pixel's value history, where frame j of that pixel sits at
 * firstindex + j * ROIarea in a flat array; e.g. firstindex 2 and ROIarea 4 read elements 2, 6 and
 * 10. Most measures then add Add_param and multiply by Mult_param, and some also clamp the result
 * to 0..1. The two false-neighbour measures copy the history into a contiguous series, index it
 * with BOXSEARCH.InitBoxSearch, then call FindNearest for each point. FindNearest reads the tables
 * that InitBoxSearch builds, so that call order is required. The power measure works on spectrum
 * arrays instead of the pixel history.
 */
using System;

namespace AuraCapturer
{
    #region Box search function

    /// <summary>
    /// Finds, for a point of an embedded series, the other points within distance 1. It keys each
    /// point by its first and last coordinate into a BOX by BOX grid, so that only nearby cells
    /// need to be scanned.
    /// </summary>
    public class BOXSEARCH
    {
        /* box stuff */
        /* series stuff */
        public double[] series=null;
        /// <summary>
        /// Embedding dimension: point n has the coordinates series[n] through series[n + m - 1].
        /// </summary>
        private int m;
        /// <summary>
        /// Number of points indexed; the series must hold at least blength + m - 1 values.
        /// </summary>
        private int blength;
        /// <summary>
        /// After InitBoxSearch, each cell holds the start of its run in jpntr, with cells in
        /// row-major order.
        /// </summary>
        private int[][] jh=null;
        /// <summary>
        /// Point indices grouped by cell, with the cells in row-major order.
        /// </summary>
        private int[] jpntr=null;
        /// <summary>
        /// Grid side. Values are binned modulo this, so values 5 and 105 share a row.
        /// </summary>
        private int BOX;
        
        public BOXSEARCH()
        {
            series = null;
            m = 0;
            blength = 0;
            jh = null;
            jpntr = null;
            BOX = 100;
        }

        /// <summary>
        /// Builds the cell index with a counting sort. It counts the points in each cell, turns the
        /// counts into running totals, then places each point by decrementing its cell's total.
        /// </summary>
        public void InitBoxSearch(double[] Series, int M, int Blength)
        {
            series = Series;
            m = M;
            blength = Blength;
            jpntr = new int[blength];
            jh = new int[BOX][];
            for (int row = 0; row < BOX; row++)
            {
                jh[row] = new int[BOX];
            }

            int j1, j2, k;
            int j, j_mod, j1_mod;
            int lag;

            lag = m - 1;
            j1 = 0;
            j2 = 0;

            for (j_mod = 0; j_mod < BOX; j_mod++)
            {
                for (j1_mod = 0; j1_mod < BOX; j1_mod++)
                {
                    jh[j_mod][j1_mod] = 0;
                }
            }

            // Values must be 0 or more; a negative value gives a negative remainder and the
            // indexing throws. E.g. a first coordinate of 250.7 gives 50.7 and therefore row 50.
            for (j_mod = 0; j_mod < blength; j_mod++)
            {
                j1 = (int)(series[j_mod] % BOX);
                j2 = (int)(series[j_mod + lag] % BOX);
                jh[j1][j2]++;
            }

            // Running totals over the 10000 cells in row-major order, where cell k = row * BOX +
            // column. Afterwards each cell holds the number of points in it and in all cells
            // before it.
            for (j = 0; j < BOX * BOX - 1; j++)
            {
                k = j + 1;
                jh[(k - k % BOX) / BOX][k % BOX]
                    += jh[(j - j % BOX) / BOX][j % BOX];
            }
            for (j = 0; j < blength; j++)
            {
                j1 = (int)(series[j] % BOX);
                j2 = (int)(series[j + lag] % BOX);
                // Filling each run from its end, the decrements leave every cell holding the start
                // of its run, which FindNearest reads as begin. Within a run the indices end up in
                // descending order.
                jpntr[--jh[j1][j2]] = j;
            }
        }

        /// <summary>
        /// Returns how many points lie closer than 1 to point n over m coordinates, skipping any
        /// point whose index is within t of n. It writes their indices to founds and their
        /// distances to dists, so both arrays need room for every match. InitBoxSearch must run
        /// first.
        /// </summary>
        public int FindNearest(int t, int n, int[] founds, double[] dists)
        {
            int j2 = 0;
            int nfound = 0;
            int j1 = (int)(series[n] % BOX);
            // The same lag m - 1 that InitBoxSearch binned with.
            int j2n = (int)(series[n + m - 1] % BOX);
            int j1_mod, j2n_mod, begin, end, j3_mod, j3;
            int inn = m;
            double distf = 0.0;
            double adjust = 0.0;
            // Scans the 3 by 3 block of cells around n's cell; rows and columns outside 0..BOX-1
            // are skipped, not wrapped.
            for (j1_mod = j1 - 1; j1_mod < j1 + 2; j1_mod++)
            {
                if ((j1_mod >= 0) && (j1_mod < BOX))
                {
                    for (j2n_mod = j2n - 1; j2n_mod < j2n + 2; j2n_mod++)
                    {
                        if ((j2n_mod >= 0) && (j2n_mod < BOX))
                        {
                            /* index of first member */
                            begin = jh[j1_mod][j2n_mod];
                            // The run ends where the next box in row-major order starts; the
                            // last box's run ends at blength.
                            end = (j2n_mod + 1 == BOX) ?
                                (j1_mod + 1 == BOX ? blength : jh[j1_mod + 1][0]) : jh[j1_mod][j2n_mod + 1];
                            for (j2 = begin; j2 < end; j2++)
                            {
                                j3 = jpntr[j2];

                                // With t equal to 1, points n - 1, n and n + 1 are left out, so n
                                // never finds itself.
                                if (Math.Abs(j3 - n) > t)
                                {
                                    distf = 0.0;
                                    // Stops summing once the squared distance reaches 1, since the
                                    // point is then rejected anyway.
                                    for (j3_mod = 0; (j3_mod < inn) && (distf < 1.0); j3_mod++)
                                    {
                                        adjust = series[n + j3_mod] - series[j3 + j3_mod];
                                        distf = distf + adjust * adjust;
                                    }
                                    if (distf < 1.0)
                                    {
                                        // E.g. coordinate differences 0.3 and 0.4 give 0.25 and a
                                        // stored distance of 0.5.
                                        dists[nfound] = Math.Sqrt(distf);
                                        founds[nfound++] = j3;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return nfound;
        }

    }

    #endregion

    public class VectorProcessing
    {
        public VectorProcessing()
        {
        }

        #region Signal operations

        /// <summary>
        /// Mean of the pixel's samples, then shifted and scaled. E.g. 10, 20, 30 with Add_param 5
        /// and Mult_param 0.01 give (20 + 5) * 0.01 = 0.25. With no frames the result is 0, with no
        /// shift applied.
        /// </summary>
        public double GetMean(double[] Working_Array, int firstindex, int ROIarea, int NbOfFrames, double Add_param, double Mult_param)
        {
            double Result;
            double Mean;

            Result = 0.0;
            if (NbOfFrames == 0)
                return Result;

            for (int j = 0; j < NbOfFrames; j++)
            {
                Result += Working_Array[firstindex + (j * ROIarea)];
            }

            Mean = Result / NbOfFrames;

            Mean += Add_param;
            Mean *= Mult_param;
            return Mean;
        }

        /// <summary>
        /// Sample variance with an N - 1 divisor, then shifted, scaled and clamped to 0..1. E.g.
        /// 10, 20, 30 give squares 100 + 0 + 100 = 200, which divided by 2 is 100, and Mult_param
        /// 0.005 then gives 0.5. Fewer than two frames return 0.
        /// </summary>
        public double GetVariance(double[] Working_Array, int firstindex, int ROIarea, int NbOfFrames, double Add_param, double Mult_param)
        {
            double Result;
            double Mean;
            double Temp;

            Result = 0.0;
            if (NbOfFrames < 2)
                return Result;

            // Deviations are measured from the raw mean; the shift and scale apply to the result.
            Mean = GetMean(Working_Array, firstindex, ROIarea, NbOfFrames, 0.0, 1.0);
            for (int j = 0; j < NbOfFrames; j++)
            {
                Temp = Mean - Working_Array[firstindex + (j * ROIarea)];
                Result += Temp * Temp;
            }

            Result /= NbOfFrames - 1;

            Result += Add_param;
            Result *= Mult_param;
            if (Result < 0.0)
                Result = 0.0;
            else if (Result > 1.0)
                Result = 1.0;
            return Result;
        }

        /// <summary>
        /// E.g. 10, 20, 30 with Mult_param 0.05: the variance call gives 100 * 0.0025 = 0.25, and
        /// its root, 0.5, is the result for Add_param 0.
        /// </summary>
        public double GetStdDeviation(double[] Working_Array, int firstindex, int ROIarea, int NbOfFrames, double Add_param, double Mult_param)
        {
            double Result;

            Result = 0.0;
            if (NbOfFrames < 2)
                return Result;

            // The variance of the scaled values is Mult_param squared times the raw one, so its
            // square root is already scaled, and the variance's clamp to 1 only cuts deviations
            // that the clamp below cuts anyway, for a shift of 0 or more. The shift is scaled to
            // match.
            Result = Math.Sqrt(GetVariance(Working_Array, firstindex, ROIarea, NbOfFrames, 0.0, Mult_param * Mult_param));

            Result += Add_param * Mult_param;
            if (Result < 0.0)
                Result = 0.0;
            else if (Result > 1.0)
                Result = 1.0;
            return Result;
        }

        /// <summary>
        /// Median of the samples binned by their whole part into 256 buckets, e.g. 37.8 counts as
        /// 37. Samples must lie in 0..255 after truncation, or the bucket index throws.
        /// </summary>
        public double GetMedian(double[] Working_Array, int firstindex, int ROIarea, int NbOfFrames, double Add_param, double Mult_param)
        {
            double Result;
            double[] buckets;
            int count;
            int k;

            Result = 0.0;
            if (NbOfFrames < 1)
                return Result;

            buckets = new double[256];

            for (int i = 0; i < 256; i++)
                buckets[i] = 0.0;

            for (int j = 0; j < NbOfFrames; j++)
            {
                int val = (int)Working_Array[firstindex + (j * ROIarea)];
                buckets[val]++;
            }

            count = 0;
            k = 0;
            // Stops after the bucket that takes the count to at least half of N, rounded up, and k
            // is then one past it. E.g. values 10,10,20 with N 3: bucket 10 makes count 2 >= 2, so
            // k = 11 and the median is 10; with an even N it is the lower of the two middle values.
            while (count < ((NbOfFrames + 1) / 2))
            {
                count += (int)buckets[k];
                k++;
            }

            // k - 1 is the bucket that reached the half count, so the median is always a whole
            // number.
            Result = k - 1;

            Result += Add_param;
            Result *= Mult_param;
            return Result;
        }

        /// <summary>
        /// Most frequent whole-number value over the same 256 buckets. Ties go to the lowest value
        /// because only a strictly larger count replaces the best, e.g. 3, 3, 7, 7 give 3.
        /// </summary>
        public double GetMode(double[] Working_Array, int firstindex, int ROIarea, int NbOfFrames, double Add_param, double Mult_param)
        {
            double Result;
            double[] buckets;
            int maxidx = 0;
            double maxval = 0;

            Result = 0.0;
            if (NbOfFrames < 1)
                return Result;

            buckets = new double[256];

            for (int i = 0; i < 256; i++)
                buckets[i] = 0.0;

            for (int j = 0; j < NbOfFrames; j++)
            {
                int val = (int)Working_Array[firstindex + (j * ROIarea)];
                buckets[val]++;
            }

            maxidx = 0;
            maxval = 0.0;
            for (int k = 0; k < 256; k++)
            {
                double val = buckets[k];
                if (val > maxval)
                {
                    maxval = val;
                    maxidx = k;
                }
            }

            Result = maxidx;

            Result += Add_param;
            Result *= Mult_param;
            return Result;
        }

        public double GetRange(double[] Working_Array, int firstindex, int ROIarea, int NbOfFrames, double Add_param, double Mult_param)
        {
            double Result;
            double MinVal;
            double MaxVal;

            Result = 0.0;
            if (NbOfFrames < 2)
                return Result;

            // The start values are the ends of 0..255, so samples are taken to lie in that range.
            // E.g. 12, 40, 31 give 40 - 12 = 28 before the shift and scale.
            MinVal = 255;
            MaxVal = 0;

            for (int j = 0; j < NbOfFrames; j++)
            {
                double val = Working_Array[firstindex + (j * ROIarea)];
                if (val < MinVal)
                    MinVal = val;
                if (val > MaxVal)
                    MaxVal = val;
            }

            Result = MaxVal - MinVal;

            Result += Add_param;
            Result *= Mult_param;
            return Result;
        }

        /// <summary>
        /// Mean squared distance between all pairs of delay vectors of length embedding_dim, then
        /// shifted, scaled and clamped to 0..1.
        /// </summary>
        public double GetSampleCorrelationIntegral(double[] Working_Array, int firstindex, int ROIarea, int NbOfFrames, double Add_param, double Mult_param, int embedding_dim)
        {
            double Result;
            int cells;
            double sum;
            int idx1, idx2;
            double vals;

            Result = 0.0;
            if (NbOfFrames < 2)
                return Result;

            // Number of delay vectors, e.g. 4 frames and dimension 2 give 3 vectors and 3 pairs. A
            // dimension equal to or above the frame count leaves no pair, so the sum stays 0.
            cells = NbOfFrames - embedding_dim + 1;
            sum = 0.0;

            for (int i = 0; i < cells - 1; i++)
                for (int j = i + 1; j < cells; j++)
                {
                    sum = 0.0;

                    // A pair's sum stops growing once it reaches 1, so each term is the partial
                    // sum at that point: under 1 plus the last square added.
                    for (int j3 = 0; (j3 < embedding_dim) && (sum < 1.0); j3++)
                    {
                        idx1 = firstindex + ((i + j3) * ROIarea);
                        idx2 = firstindex + ((j + j3) * ROIarea);

                        vals = Working_Array[idx1] - Working_Array[idx2];
                        sum = sum + vals * vals;
                    }
                    Result += sum;
                }

            // Divides by the number of pairs, cells (cells - 1) / 2, or by 1 when there is none.
            Result /= Math.Max(1.0, cells * (cells - 1.0) / 2.0);

            Result += Add_param;
            Result *= Mult_param;
            if (Result < 0.0)
                Result = 0.0;
            else if (Result > 1.0)
                Result = 1.0;
            return Result;
        }

        /// <summary>
        /// Counts neighbour pairs that separate in the next coordinate, then divides that count by
        /// the frame count squared.
        /// </summary>
        public double GetFalseNeighbours(double[] Working_Array, int firstindex, int ROIarea, int NbOfFrames, double Add_param, double Mult_param, int embedding_dim)
        {
            double Result;
            
            double[] series;
            int numb;
            int tlag;
            int trial;
            int nume;
            int[] found;
            double[] dists;

            BOXSEARCH nn_search;
            double distance;
            double thresh;
            int max_neighbors;
            double temp_nn;
            
            Result = 0.0;
            // The search needs at least embedding_dim + 1 frames; with exactly that many, numb is
            // 0 and the result is 0.
            if (NbOfFrames < 2 || NbOfFrames < embedding_dim + 1)
                return Result;

            series = new double[NbOfFrames];

            // BOXSEARCH indexes its series directly, so the strided samples are copied into a
            // contiguous array.
            for (int k = 0; k < NbOfFrames; k++)
            {
                series[k] = Working_Array[firstindex + (k * ROIarea)];
            }
            
            // Number of points searched, e.g. 10 frames and dimension 3 give 6; a history too
            // short for it returned 0 above, as the arrays cannot have a negative size.
            numb = NbOfFrames - embedding_dim - 1;
            trial = 0;
            nume = 0;
            found = new int[numb];
            dists = new double[numb];
            for (int k = 0; k < numb; k++)
            {
                found[k] = 0;
                dists[k] = 0.0;
            }

            nn_search = new BOXSEARCH();
            // Indexes numb points of dimension embedding_dim. The last coordinate it reads, numb -
            // 1 + embedding_dim - 1 = NbOfFrames - 3, stays inside the copy, and so does the
            // next-coordinate read below, at most NbOfFrames - 2.
            nn_search.InitBoxSearch(series, embedding_dim, numb);

            thresh = 0.0;
            max_neighbors = 0;
            // The next dimension's coordinate, one past the embedding_dim compared so far.
            tlag = embedding_dim;

            for (int k = 0; k < numb; k++)
            {
                // The time window of 1 leaves out k and its two adjacent frames; found and dists
                // are overwritten for each k.
                max_neighbors = nn_search.FindNearest(1, k, found, dists);
                if (max_neighbors >= numb) max_neighbors = numb - 1;
                /* For each neighbor calculate its distance from the original point in
           embedding_dim dimensions then in embedding_dim - 1 dimensions. */
                for (int k2 = 0; k2 < max_neighbors; k2++)
                {
                    distance = dists[k2] * dists[k2];
                    temp_nn = series[k + tlag] - series[found[k2] + tlag];
                    // False when the squared step in the next dimension exceeds thresh times the
                    // squared distance now, compared without dividing, so that neighbours at
                    // distance 0 count; with thresh 0 any step counts.
                    if (temp_nn * temp_nn > thresh * distance)
                        trial++;
                }
                nume = nume + max_neighbors;
            }

            // The result is the false-neighbour count divided by the frame count squared.
            Result = (double)trial / NbOfFrames / NbOfFrames;

            return Result;
        }

        /// <summary>
        /// Same search and count as GetFalseNeighbours, but divided by the number of neighbour
        /// pairs examined, e.g. 3 false out of 12 gives 0.25. A result of -1 marks that no point
        /// had any neighbour.
        /// </summary>
        public double GetFractionOfFalseNeighbours(double[] Working_Array, int firstindex, int ROIarea, int NbOfFrames, double Add_param, double Mult_param, int embedding_dim)
        {
            double Result;
            double[] series;
            int numb;
            int tlag;
            int trial;
            int nume;
            int[] found;
            double[] dists;

            BOXSEARCH nn_search;
            double distance;
            double thresh;
            int max_neighbors;
            double temp_nn;

            Result = 0.0;
            if (NbOfFrames < 2 || NbOfFrames < embedding_dim + 1)
                return Result;

            series = new double[NbOfFrames];

            for (int k = 0; k < NbOfFrames; k++)
            {
                series[k] = Working_Array[firstindex + (k * ROIarea)];
            }

            numb = NbOfFrames - embedding_dim - 1;
            trial = 0;
            nume = 0;
            found = new int[numb];
            dists = new double[numb];
            for (int k = 0; k < numb; k++)
            {
                found[k] = 0;
                dists[k] = 0.0;
            }

            nn_search = new BOXSEARCH();
            nn_search.InitBoxSearch(series, embedding_dim, numb);

            thresh = 0.0;
            max_neighbors = 0;
            // The next dimension's coordinate, one past the embedding_dim compared so far.
            tlag = embedding_dim;

            for (int k = 0; k < numb; k++)
            {
                max_neighbors = nn_search.FindNearest(1, k, found, dists);
                if (max_neighbors >= numb) max_neighbors = numb - 1;
                /* For each neighbor calculate its distance from the original point in
           embedding_dim dimensions then in embedding_dim - 1 dimensions. */
                for (int k2 = 0; k2 < max_neighbors; k2++)
                {
                    distance = dists[k2] * dists[k2];
                    temp_nn = series[k + tlag] - series[found[k2] + tlag];
                    if (temp_nn * temp_nn > thresh * distance)
                        trial++;
                }
                // nume totals the neighbours examined over all points and is the divisor below.
                nume = nume + max_neighbors;
            }

            if (nume > 0)
                Result = (double)trial / nume;
            else
                Result = -1;

            return Result;
        }

        /// <summary>
        /// Sums the squared magnitudes of the first NbOfFFTFrames complex values and divides by
        /// that count squared. E.g. bins 3 + 4i and 0 give 25 / 4 = 6.25.
        /// </summary>
        public double GetPower(double[] xRe, double[] xIm, int NbOfFFTFrames, double Add_param, double Mult_param)
        {
            double Result;

            Result = 0.0;
            if (NbOfFFTFrames == 0)
                return Result;

            for (int j = 0; j < NbOfFFTFrames; j++)
            {
                Result += (xRe[j] * xRe[j]) + (xIm[j] * xIm[j]);
            }

            Result /= (NbOfFFTFrames * NbOfFFTFrames);

            return Result;
        }

        #endregion
    }
}
