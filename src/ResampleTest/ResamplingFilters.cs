using System;

namespace ResampleTest
{
    public abstract class ResamplingFilter
    {
        /// <summary>
        /// Each filter sets this in its constructor. For the filters shown, GetValue is 0 at and
        /// beyond this distance.
        /// </summary>
        public double defaultFilterRadius;
        public abstract double GetValue(double x);

        /// <summary>
        /// Returns null for any value not listed here.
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

    class HermiteFilter : ResamplingFilter
    {
        public HermiteFilter()
        {
            defaultFilterRadius = 1;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // Equals 2|x|^3 - 3|x|^2 + 1: it is 1 at 0 and 0 at 1, with a flat slope at both ends,
            // and 0.5 gives 0.5.
            if (x < 1.0)
                return ((2.0 * x - 3.0) * x * x + 1.0);
            return 0;
        }
    }

    class TriangleFilter : ResamplingFilter
    {
        public TriangleFilter()
        {
            defaultFilterRadius = 1;
        }
        public override double GetValue(double x)
        {
            if (x < 0) x = -x;
            // Linear falloff, so 0.25 gives 0.75.
            if (x < 1.0)
                return 1.0 - x;
            return 0;
        }
    }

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
            // Both pieces give 0.5 at x = 0.5, so the curve is continuous, and it reaches 0 at
            // 1.5, the radius.
            if (x < 1.5)
                return .5 * Math.Pow(x - 1.5, 2);
            return 0;
        }
    }
}
