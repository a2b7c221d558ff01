/*
 * Lists the kernel choices for resampling and maps each choice to an object that computes that
 * kernel's weights. Create switches on the enum and returns a new filter, or null for a value that
 * is not one of the thirteen named members. Every GetValue replaces x with its absolute value, so
 * each kernel is symmetric. Each returns 0 from its radius outward, except that Box still counts
 * the point 0.5. ResamplingService reads defaultFilterRadius to choose how many source samples
 * feed each output sample, and calls GetValue to get each sample's weight.
 */
using System;

namespace ResampleTest
{
    /// <summary>
    /// Pre-defined resampling filters: the filter choices offered for resampling images.
    /// </summary>
    public enum ResamplingFilters
    {
        Box, Triangle, Hermite, Bell, CubicBSpline, Lanczos3,
        Mitchell, Cosine, CatmullRom, Quadratic, QuadraticBSpline,
        CubicConvolution, Lanczos8
    }

    public abstract class ResamplingFilter
    {
        /// <summary>
        /// Half-width, in source samples, of the region where the kernel is nonzero. Each
        /// constructor sets it to the distance at which its GetValue reaches 0, for example 2 for
        /// CatmullRom.
        /// </summary>
        public double defaultFilterRadius;
        /// <summary>
        /// Weight for a sample x samples from the center. ResamplingService divides by the sum of
        /// the weights it uses, so a kernel does not need to sum to 1.
        /// </summary>
        public abstract double GetValue(double x);

        /// <summary>
        /// Builds a new filter object on every call, so no two calls return the same instance.
        /// </summary>
        public static ResamplingFilter Create(ResamplingFilters filter)
        {
            ResamplingFilter f = null;
            switch (filter)
            {
                case ResamplingFilters.Box:
                    f = new BoxFilter();
                    break;
                case ResamplingFilters.Triangle:
                    f = new TriangleFilter();
                    break;
                case ResamplingFilters.Hermite:
                    f = new HermiteFilter();
                    break;
                case ResamplingFilters.Bell:
                    f = new BellFilter();
                    break;
                case ResamplingFilters.CubicBSpline:
                    f = new CubicBSplineFilter();
                    break;
                case ResamplingFilters.Lanczos3:
                    f = new Lanczos3Filter();
                    break;
                case ResamplingFilters.Mitchell:
                    f = new MitchellFilter();
                    break;
                case ResamplingFilters.Cosine:
                    f = new CosineFilter();
                    break;
                case ResamplingFilters.CatmullRom:
                    f = new CatmullRomFilter();
                    break;
                case ResamplingFilters.Quadratic:
                    f = new QuadraticFilter();
                    break;
                case ResamplingFilters.QuadraticBSpline:
                    f = new QuadraticBSplineFilter();
                    break;
                case ResamplingFilters.CubicConvolution:
                    f = new CubicConvolutionFilter();
                    break;
                case ResamplingFilters.Lanczos8:
                    f = new Lanczos8Filter();
                    break;
            }

            return f;
        }
    }

    /// <summary>
    /// Cubic that is 1 at 0 and 0 at 1, with zero slope at both ends. At 0.5 it gives 0.5.
    /// </summary>
    class HermiteFilter : ResamplingFilter
    {
        public HermiteFilter()
        {
            defaultFilterRadius = 1;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            if (x < 1.0)
                return ((2.0 * x - 3.0) * x * x + 1.0);
            return 0;
        }
    }

    /// <summary>
    /// Weight falls linearly from 1 to 0, so a sample 0.25 away weighs 0.75. When enlarging this
    /// gives linear interpolation.
    /// </summary>
    class TriangleFilter : ResamplingFilter
    {
        public TriangleFilter()
        {
            defaultFilterRadius = 1;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            if (x < 1.0)
                return 1.0 - x;
            return 0;
        }
    }

    /// <summary>
    /// Two quadratic pieces that meet at 0.5 with the value 0.5. At 1 it gives 0.125. Its values
    /// equal QuadraticBSplineFilter's, written here with a power.
    /// </summary>
    class BellFilter : ResamplingFilter
    {
        public BellFilter()
        {
            defaultFilterRadius = 1.5;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            if (x < .5)
                return .75 - x * x;
            if (x < 1.5)
                return .5 * Math.Pow(x - 1.5, 2);
            return 0;
        }
    }

    /// <summary>
    /// Weight 1 within half a sample and 0 beyond. Enlarging repeats the nearest source sample, and
    /// shrinking averages the samples that fall inside the widened box.
    /// </summary>
    class BoxFilter : ResamplingFilter
    {
        public BoxFilter()
        {
            defaultFilterRadius = 0.5;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // The boundary itself counts, so a sample exactly 0.5 away is not lost.
            if (x <= 0.5)
                return 1.0;
            return 0;
        }
    }

    /// <summary>
    /// The radius is 2 because the outer piece reaches 0 at x = 2.
    /// </summary>
    class CubicBSplineFilter : ResamplingFilter
    {
        public CubicBSplineFilter()
        {
            defaultFilterRadius = 2;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // Smooth but not interpolating: 2/3 at 0, 1/6 at 1 and 0 at 2.
            if (x < 1.0)
                return (0.5 * x - 1.0) * x * x + 2.0 / 3.0;
            if (x < 2.0)
                return Math.Pow(2.0 - x, 3) / 6.0;
            return 0;
        }
    }

    /// <summary>
    /// At 0.5 it gives about 0.608, which is sinc(0.5) ≈ 0.637 times sinc(1/6) ≈ 0.955. The lobe
    /// between 1 and 2 is negative and the lobe between 2 and 3 is positive.
    /// </summary>
    class Lanczos3Filter : ResamplingFilter
    {
        public Lanczos3Filter()
        {
            defaultFilterRadius = 3;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // sinc(x) windowed by sinc(x/3): 1 at 0, 0 at every other integer.
            if (x < 3.0)
                return Sinc(x) * Sinc(x / 3.0);
            return 0;
        }

        /// <summary>
        /// sin(pi x) / (pi x), with its limit 1 at 0. Lanczos8Filter uses it too.
        /// </summary>
        internal static double Sinc(double x)
        {
            // 0 is handled separately because sin(0)/0 would give NaN.
            if (x == 0)
                return 1.0;
            x *= Math.PI;
            return Math.Sin(x) / x;
        }
    }

    class MitchellFilter : ResamplingFilter
    {
        public MitchellFilter()
        {
            defaultFilterRadius = 2;
        }
        public override double GetValue(double x)
        {
            // B and C select one cubic from a two-parameter family. The pieces below are written
            // for any B and C, and here both are 1/3.
            const double B = 1.0 / 3.0;
            const double C = 1.0 / 3.0;
            if (x < 0) x = -x;
            // Cubic with B = C = 1/3: 8/9 at 0 and 1/18 at 1, so it blurs a little.
            if (x < 1.0)
                return ((12 - 9 * B - 6 * C) * x * x * x + (-18 + 12 * B + 6 * C) * x * x + (6 - 2 * B)) / 6.0;
            // Outer piece: at x = 1 it gives B/6 = 1/18, the same as the inner piece, and at x = 2
            // the B and C terms cancel to 0.
            if (x < 2.0)
                return ((-B - 6 * C) * x * x * x + (6 * B + 30 * C) * x * x + (-12 * B - 48 * C) * x + (8 * B + 24 * C)) / 6.0;
            return 0;
        }
    }

    /// <summary>
    /// Radius 1 like Triangle, but with zero slope at 0 and at 1.
    /// </summary>
    class CosineFilter : ResamplingFilter
    {
        public CosineFilter()
        {
            defaultFilterRadius = 1;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // Half a cosine period: 1 at 0, 0.5 at 0.5 and 0 at 1.
            if (x < 1.0)
                return (1.0 + Math.Cos(x * Math.PI)) / 2.0;
            return 0;
        }
    }

    /// <summary>
    /// At 0.5 it gives 0.5625 and at 1.5 it gives -0.0625. That negative value produces a slight
    /// overshoot at edges, which ResamplingService clamps.
    /// </summary>
    class CatmullRomFilter : ResamplingFilter
    {
        public CatmullRomFilter()
        {
            defaultFilterRadius = 2;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // Cubic with B = 0, C = 1/2: interpolating, 1 at 0 and 0 at 1, dipping below 0 between
            // 1 and 2.
            if (x < 1.0)
                return (1.5 * x - 2.5) * x * x + 1.0;
            if (x < 2.0)
                return ((-0.5 * x + 2.5) * x - 4.0) * x + 2.0;
            return 0;
        }
    }

    /// <summary>
    /// The outer piece goes below zero after 1, for example -0.0625 at 1.25, and returns to 0 at
    /// 1.5.
    /// </summary>
    class QuadraticFilter : ResamplingFilter
    {
        public QuadraticFilter()
        {
            defaultFilterRadius = 1.5;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // Interpolating quadratic: 1 at 0, 0.5 at 0.5 from both pieces, 0 at 1 and at 1.5.
            if (x < 0.5)
                return 1.0 - 2.0 * x * x;
            if (x < 1.5)
                return (x - 2.5) * x + 1.5;
            return 0;
        }
    }

    /// <summary>
    /// Not interpolating: a neighbor at distance 1 still weighs 0.125, so results are softened.
    /// </summary>
    class QuadraticBSplineFilter : ResamplingFilter
    {
        public QuadraticBSplineFilter()
        {
            defaultFilterRadius = 1.5;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // Quadratic B-spline: 0.75 at 0, 0.5 at 0.5 from both pieces, 0.125 at 1.
            if (x < 0.5)
                return 0.75 - x * x;
            if (x < 1.5)
                return (0.5 * x - 1.5) * x + 1.125;
            return 0;
        }
    }

    /// <summary>
    /// At 1.5 it gives about -0.094 and at 2.5 about +0.010, so a small positive lobe follows the
    /// negative one.
    /// </summary>
    class CubicConvolutionFilter : ResamplingFilter
    {
        public CubicConvolutionFilter()
        {
            defaultFilterRadius = 3;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // Three cubic pieces: 1 at 0 and 0 at 1, 2 and 3, with a negative lobe between 1 and 2.
            if (x < 1.0)
                return (4.0 / 3.0 * x - 7.0 / 3.0) * x * x + 1.0;
            if (x < 2.0)
                return ((-7.0 / 12.0 * x + 3.0) * x - 59.0 / 12.0) * x + 2.5;
            if (x < 3.0)
                return ((1.0 / 12.0 * x - 2.0 / 3.0) * x + 1.75) * x - 1.5;
            return 0;
        }
    }

    /// <summary>
    /// A radius of 8 lets up to 17 source samples feed one output sample when enlarging, and more
    /// when shrinking.
    /// </summary>
    class Lanczos8Filter : ResamplingFilter
    {
        public Lanczos8Filter()
        {
            defaultFilterRadius = 8;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // sinc(x) windowed by sinc(x/8), wider and sharper than Lanczos3.
            if (x < 8.0)
                return Lanczos3Filter.Sinc(x) * Lanczos3Filter.Sinc(x / 8.0);
            return 0;
        }
    }
}
