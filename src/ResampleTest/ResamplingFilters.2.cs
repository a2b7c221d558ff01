namespace ResampleTest
{
	// Summary:
	//		Pre-defined Resampling filters
	public enum ResamplingFilters
	{
		/// <summary>
		/// Filter choices offered for resampling images.
		/// </summary>
		Box, Triangle, Hermite, Bell, CubicBSpline, Lanczos3,
		Mitchell, Cosine, CatmullRom, Quadratic, QuadraticBSpline,
		CubicConvolution, Lanczos8
	}
}
