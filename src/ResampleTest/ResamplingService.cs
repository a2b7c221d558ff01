/*
 * Resizes a set of equally sized 2-D ushort arrays with a separable filter: one pass along the
 * first dimension, then one along the second. For each target index on an axis, it first builds a
 * list of source indices and weights from the chosen kernel. Each target value is then the
 * weighted sum of those sources, divided by their weight total and clamped to 0..65535. The first
 * pass writes into a temporary buffer that the second pass reads. A caller can set Aborting to
 * stop early, and can read Covered against Total for progress.
 */
using System;
namespace ResampleTest
{
    public class ResamplingService
    {
        /// <summary>
        /// One source index and its weight, for a single target index.
        /// </summary>
        internal struct Contributor
        {
            public int pixel;
            public Double weight;
        };

        /// <summary>
        /// All contributors for one target index. n counts the filled slots of p, which may be
        /// longer than n. wsum is the sum of their weights and is used to normalize.
        /// </summary>
        internal struct ContributorEntry
        {
            public Int32 n;
            public Contributor[] p;
            public double wsum;
        };

        /// <summary>
        /// Read once, through Create, at the start of each Resample call. A change made during a
        /// call takes effect on the next call.
        /// </summary>
        private ResamplingFilters filter;

        /// <summary>
        /// Checked after each contributor entry is built and after each finished line. When it is
        /// set, Resample stops and returns the output filled so far. Resample never clears it.
        /// </summary>
        private bool aborting = false;
        /// <summary>
        /// Lines finished so far: nHeightIn per channel in the first pass plus nWidth per channel
        /// in the second. Together these equal total.
        /// </summary>
        private int covered;
        private int total;

        public ResamplingFilters Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        public bool Aborting
        {
            get { return aborting; }
            set { aborting = value; }
        }

        public int Covered
        {
            get { return covered; }
        }

        public int Total
        {
            get { return total; }
        }

        /// <summary>
        /// Each input[i] is a 2-D array. Its first dimension is resampled from nWidthIn to nWidth
        /// and its second from nHeightIn to nHeight, while the outer index i passes through
        /// unchanged. Returns null for null or empty input or for a target size of 1 or less.
        /// </summary>
        public ushort[][,] Resample(ushort[][,] input, int nWidth, int nHeight)
        {

            if ((input == null) || (input.Length == 0) || (nWidth <= 1) || (nHeight <= 1))
                return null;

            // filter must be a named ResamplingFilters value, because f is used below with no null
            // check.
            var f = ResamplingFilter.Create(filter);

            // Sizes are taken from input[0]. Every input[i] is indexed with them, so each must be
            // at least this large.
            var nWidthIn = input[0].GetLength(0);
            var nHeightIn = input[0].GetLength(1);
            var nChannels = input.Length;
            covered = 0;
            // Example: 3 arrays resized to width 200 from an input height of 150 give (200 + 150)
            // * 3 = 1050 steps.
            total = (nWidth + nHeightIn) * nChannels;

            // rowBuffer holds the first pass result, nWidth by nHeightIn for each i, and the second
            // pass reads it to fill output.
            var rowBuffer = new UInt16[nChannels][,];
            var output = new UInt16[nChannels][,];
            var i = 0;
            for (i = 0; i < nChannels; i++)
            {
                rowBuffer[i] = new UInt16[nWidth, nHeightIn];
                output[i] = new UInt16[nWidth,nHeight];


            }

            // A value above 1 enlarges and below 1 shrinks. For example, 100 to 50 gives 0.5.
            var xScale = (double)nWidth / (double)nWidthIn;
            var yScale = (double)nHeight / (double)nHeightIn;

            var contribX = new ContributorEntry[nWidth];
            var width = 0.0;
            var center = 0.0;
            var weight = 0.0;
            var sum = 0.0;
            var left = 0;
            var right = 0;
            var x = 0;
            var y = 0;
            var k = 0;

            // pre-calculate filter contributions for a row
            if (xScale < 1.0)
            {
                // When shrinking, the kernel is stretched by 1/xScale in source samples so that
                // every source sample still contributes. Triangle from 100 to 50 gives a width of
                // 2.
                width = f.defaultFilterRadius / xScale;

                for (x = 0; x < nWidth; x++)
                {
                    contribX[x].n = 0;
                    contribX[x].p = new Contributor[(int)Math.Floor(2.0 * width + 1)];
                    contribX[x].wsum = 0.0;

                    // Worked example, Triangle from 100 to 50: x = 0 has center 1.0 and k runs
                    // from -1 to 3. GetValue((1 - k - 0.5) * 0.5) gives 0.75, 0.75 and 0.25 for
                    // pixels 0, 1 and 2. k = -1 is out of range and k = 3 weighs 0, so wsum is
                    // 1.75.
                    center = (x + 0.5) / xScale;
                    left = (int)(center - width);
                    right = (int)(center + width);

                    for (k = left; k <= right; k++)
                    {
                        // Multiplying by xScale maps the distance back into kernel units, so the
                        // kernel keeps its shape while its reach grows.
                        weight = f.GetValue((center - k - 0.5) * xScale);
                        // Indices outside 0..nWidthIn-1 are skipped, not clamped, so edge samples
                        // use fewer sources. Dividing by wsum later restores their scale.
                        if ((weight != 0) && (k >= 0) && (k < nWidthIn))
                        {
                            contribX[x].p[contribX[x].n].pixel = k;
                            contribX[x].p[contribX[x].n].weight = weight;
                            contribX[x].wsum += weight;
                            contribX[x].n++;
                        }
                    }
                    if (aborting)
                        goto END;
                }
            }
            else
                for (x = 0; x < nWidth; x++)
                {
                    contribX[x].n = 0;

                    // allocate memory for contributors
                    contribX[x].p = new Contributor[(int)Math.Floor(2.0 * f.defaultFilterRadius + 1)];
                    contribX[x].wsum = 0.0;

                    // When enlarging, the kernel keeps its own radius in source samples. Example,
                    // Triangle from 50 to 100: x = 0 has center 0.25 and k runs from -1 to 2. Only
                    // pixel 0 gets a nonzero in-range weight, 0.75, so after dividing by wsum the
                    // output equals input pixel 0.
                    center = (x + 0.5) / xScale;
                    left = (int)Math.Floor(center - f.defaultFilterRadius);
                    right = (int)Math.Ceiling(center + f.defaultFilterRadius);

                    for (k = left; k <= right; k++)
                    {
                        weight = f.GetValue(center - k - 0.5);
                        if ((weight != 0) && (k >= 0) && (k < nWidthIn))
                        {
                            contribX[x].p[contribX[x].n].pixel = k;
                            contribX[x].p[contribX[x].n].weight = weight;
                            contribX[x].wsum += weight;
                            contribX[x].n++;
                        }
                    }
                    if (aborting)
                        goto END;
                }

            // apply filter to rows <- heaviest part of algorithm
            for (i = 0; i < nChannels; i++)
            {
                for (y = 0; y < nHeightIn; y++)
                {
                    for (x = 0; x < nWidth; x++)
                    {
                        sum = 0.0;
                        for (k = 0; k < contribX[x].n; k++)
                        {
                            weight = contribX[x].p[k].weight;
                            if (weight != 0)
                                sum += input[i][contribX[x].p[k].pixel, y] * weight;
                        }
                        // Dividing by wsum makes the weights sum to 1. The clamp keeps kernels
                        // with negative lobes inside 0..65535 before the cast, and the cast drops
                        // any fraction.
                        rowBuffer[i][x, y] = (ushort)Math.Min(Math.Max((sum / contribX[x].wsum), 0), ushort.MaxValue);
                    }

                    // Checked once per source line, after all nWidth values of that line have been
                    // written.
                    if (aborting)
                        goto END;
                    covered++;
                }
            }

            // The second pass builds contributors the same way for the second dimension, using
            // yScale and nHeightIn.
            var contribY = new ContributorEntry[nHeight];

            // pre-calculate filter contributions for a column
            if (yScale < 1.0)
            {
                width = f.defaultFilterRadius / yScale;

                for (y = 0; y < nHeight; y++)
                {
                    contribY[y].n = 0;
                    contribY[y].p = new Contributor[(int)Math.Floor(2.0 * width + 1)];
                    contribY[y].wsum = 0.0;
                    center = (y + 0.5) / yScale;
                    left = (int)(center - width);
                    right = (int)(center + width);

                    for (k = left; k <= right; k++)
                    {
                        weight = f.GetValue((center - k - 0.5) * yScale);
                        if ((weight != 0) && (k >= 0) && (k < nHeightIn))
                        {
                            contribY[y].p[contribY[y].n].pixel = k;
                            contribY[y].p[contribY[y].n].weight = weight;
                            contribY[y].wsum += weight;
                            contribY[y].n++;
                        }
                    }
                    if (aborting)
                        goto END;
                }
            }
            else
                for (y = 0; y < nHeight; y++)
                {
                    contribY[y].n = 0;
                    // allocate memory for contributors
                    contribY[y].p = new Contributor[(int)Math.Floor(2.0 * f.defaultFilterRadius + 1)];
                    contribY[y].wsum = 0.0;

                    center = (y + 0.5) / yScale;
                    left = (int)(center - f.defaultFilterRadius);
                    right = (int)(center + f.defaultFilterRadius);

                    for (k = left; k <= right; k++)
                    {
                        weight = f.GetValue(center - k - 0.5);
                        if ((weight != 0) && (k >= 0) && (k < nHeightIn))
                        {
                            contribY[y].p[contribY[y].n].pixel = k;
                            contribY[y].p[contribY[y].n].weight = weight;
                            contribY[y].wsum += weight;
                            contribY[y].n++;
                        }
                    }

                    if (aborting)
                        goto END;

                }

            // apply filter to columns
            for (i = 0; i < nChannels; i++)
            {
                // rowBuffer already has the target width, so each x here is a target column.
                for (x = 0; x < nWidth; x++)
                {
                    for (y = 0; y < nHeight; y++)
                    {
                        sum = 0.0;
                        for (k = 0; k < contribY[y].n; k++)
                        {
                            weight = contribY[y].p[k].weight;
                            if (weight != 0)
                                sum += rowBuffer[i][x, contribY[y].p[k].pixel] * weight;
                        }
                        output[i][x, y] = (ushort)Math.Min(Math.Max((sum / contribY[y].wsum), 0), ushort.MaxValue);
                    }

                    if (aborting)
                        goto END;
                    covered++;
                }
            }

            // Reached both on completion and on abort. After an abort, values not yet written are
            // 0.
            END:
            rowBuffer = null;
            return output;
        }
    }
}
