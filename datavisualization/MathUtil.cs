using System;

namespace Infragistics
{
	/// <summary>
	/// Numeric helpers of the data visualization controls.
	/// </summary>
	public static class MathUtil
	{
		/// <summary>
		/// Converts an angle from radians to degrees.
		/// </summary>
		/// <param name="radians">The angle in radians.</param>
		/// <returns>The angle in degrees.</returns>
		public static double Degrees(double radians)
		{
			return radians * 180.0 / Math.PI;
		}
	}
}
