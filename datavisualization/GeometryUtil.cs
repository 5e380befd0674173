namespace Infragistics
{
	/// <summary>
	/// Geometric helpers of the data visualization controls.
	/// </summary>
	public static class GeometryUtil
	{
		/// <summary>
		/// Brings an angle in degrees into [0, 360): 420 gives 60, -90 gives 270.
		/// </summary>
		/// <param name="angle">The angle in degrees.</param>
		/// <returns>The same direction as an angle from 0 up to 360.</returns>
		public static double SimplifyAngle(double angle)
		{
			angle %= 360;
			if (angle < 0)
			{
				angle += 360;
			}
			return angle;
		}
	}
}
