/*
 * Checks the resampler and its filter kernels with synthetic images, looping over every member of
 * ResamplingFilters. Input builds the jagged planes that ResamplingService.Resample takes. The
 * first test sends a flat level and a step through Resample at a smaller and a larger size. The
 * second probes each kernel from ResamplingFilter.Create at its centre, just inside it and at its
 * default radius.
 */
using System;
using ResampleTest;
using Xunit;

namespace gupr.Tests
{
    public class ResamplingTests
    {
        /// <summary>
        /// Builds height planes, each indexed [c, y] with c below channels and y below width, and
        /// fills each cell from value(c, y); the plane index is not passed to value, so all planes
        /// are identical.
        /// </summary>
        static ushort[][,] Input(int channels, int width, int height, Func<int, int, ushort> value)
        {
            ushort[][,] input = new ushort[height][,];
            for (int i = 0; i < height; i++)
            {
                input[i] = new ushort[channels, width];
                for (int c = 0; c < channels; c++)
                    for (int y = 0; y < width; y++)
                        input[i][c, y] = value(c, y);
            }
            return input;
        }

        [Fact]
        public void Resample_EveryFilter_KeepsAFlatLevelAndAStep_WhenShrinkingAndEnlarging()
        {
            // Enum.GetValues yields every member, so a filter added to the enum is tested without
            // touching this code.
            foreach (ResamplingFilters filter in Enum.GetValues(typeof(ResamplingFilters)))
            {
                ResamplingService service = new ResamplingService();
                service.Filter = filter;
                // With a 40 by 40 input, 20 halves each plane dimension and 160 multiplies it by
                // four, so both shrinking and enlarging run for each filter.
                foreach (int size in new int[] { 20, 160 })
                {
                    // 40 to 20 halves both dimensions; the column pass once lost its wsum division
                    // there and gave 2000.
                    ushort[][,] flat = service.Resample(Input(40, 40, 3, (c, y) => 1000), size, size);
                    // The outer count of 3 passes through unchanged, while both plane dimensions
                    // become size.
                    Assert.Equal(3, flat.Length);
                    Assert.Equal(size, flat[0].GetLength(0));
                    Assert.Equal(size, flat[0].GetLength(1));
                    foreach (ushort[,] plane in flat)
                        foreach (ushort v in plane)
                            Assert.InRange((int)v, 995, 1000);

                    // A step from 0 to 2000 along the second dimension stays a step away from it.
                    ushort[][,] step = service.Resample(Input(40, 40, 1, (c, y) => (ushort)(y < 20 ? 0 : 2000)), size, size);
                    // The input does not vary along the first index, so the middle row size / 2
                    // stands for any row; for size 20 this reads [10, 0] and [10, 19], the two
                    // ends of the second dimension, far from the edge at 20.
                    Assert.InRange((int)step[0][size / 2, 0], 0, 5);
                    Assert.InRange((int)step[0][size / 2, size - 1], 1995, 2000);
                }
            }
        }

        [Fact]
        public void EveryFilter_PeaksAtZero_IsPositiveInside_AndZeroAtItsRadius()
        {
            foreach (ResamplingFilters filter in Enum.GetValues(typeof(ResamplingFilters)))
            {
                ResamplingFilter f = ResamplingFilter.Create(filter);
                double r = f.defaultFilterRadius;
                // The lower bound of 0.5 admits kernels that peak below 1, such as the 2/3 and 8/9
                // checked at the end.
                Assert.InRange(f.GetValue(0), 0.5, 1.0);
                Assert.True(f.GetValue(0.25) > 0, filter.ToString());
                // Each kernel must be symmetric about zero.
                Assert.Equal(f.GetValue(0.25), f.GetValue(-0.25));
                if (filter == ResamplingFilters.Box)
                {
                    // The box keeps a sample on its boundary and drops what lies beyond.
                    Assert.Equal(1.0, f.GetValue(r));
                    Assert.Equal(0.0, f.GetValue(r + 0.01));
                }
                else
                {
                    // Other kernels must reach zero at their radius to 12 decimal places and be
                    // exactly zero one unit beyond it.
                    Assert.Equal(0.0, f.GetValue(r), 12);
                    Assert.Equal(0.0, f.GetValue(r + 1));
                }
            }
            // Exact values pin each kernel's shape beyond the shared checks: the B-spline and
            // Mitchell centres, the cosine kernel's half height at 0.5, the Lanczos3 zero at 1 and
            // the cubic convolution zero at 2.
            Assert.Equal(2.0 / 3.0, ResamplingFilter.Create(ResamplingFilters.CubicBSpline).GetValue(0), 12);
            Assert.Equal(8.0 / 9.0, ResamplingFilter.Create(ResamplingFilters.Mitchell).GetValue(0), 12);
            Assert.Equal(0.5, ResamplingFilter.Create(ResamplingFilters.Cosine).GetValue(0.5), 12);
            Assert.Equal(0.0, ResamplingFilter.Create(ResamplingFilters.Lanczos3).GetValue(1), 12);
            Assert.Equal(0.0, ResamplingFilter.Create(ResamplingFilters.CubicConvolution).GetValue(2), 12);
        }
    }
}
