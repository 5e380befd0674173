namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Converts lengths in millimetres into pixels.
	/// </summary>
	internal class MeasureHelper
	{
		/// <summary>
		/// Pixels per inch of the layout, on each axis.
		/// </summary>
		private const double DpiX = 96;
		private const double DpiY = 96;
		private const double MillimetresPerInch = 25.4;

		public double GetXPixels(double millimetres)
		{
			return millimetres * DpiX / MillimetresPerInch;
		}

		public double GetYPixels(double millimetres)
		{
			return millimetres * DpiY / MillimetresPerInch;
		}
	}
}
