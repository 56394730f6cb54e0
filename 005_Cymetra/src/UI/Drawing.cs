/*
 * Converts angles between degrees and radians using single-precision float arithmetic.
 */
namespace Cymetra.UI
{
	public static class Drawing
	{
		public static float DegreesToRadians (float degrees)
		{
			return degrees * (float)System.Math.PI / 180;
		}

		public static float RadiansToDegrees (float radians)
		{
			return radians * 180 / (float)System.Math.PI;
		}
	}
}
