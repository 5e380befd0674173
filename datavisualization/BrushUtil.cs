using System.Windows.Media;

namespace Infragistics
{
	/// <summary>
	/// Brush helpers of the data visualization controls.
	/// </summary>
	public static class BrushUtil
	{
		/// <summary>
		/// Gives a copy of a solid colour brush that can be changed without changing the original; null gives null,
		/// and any other brush is handed back itself.
		/// </summary>
		/// <param name="brush">The brush to copy.</param>
		/// <returns>The copy.</returns>
		public static Brush Duplicate(Brush brush)
		{
			SolidColorBrush solid = brush as SolidColorBrush;
			if (solid != null)
			{
				return new SolidColorBrush(solid.Color) { Opacity = solid.Opacity, Transform = solid.Transform, RelativeTransform = solid.RelativeTransform };
			}
			return brush;
		}
	}
}
