using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base class of LinearGaugeElement and RadialGaugeElement, which allows subclassing of LinearGauge and RadialGauge specific elements.
	/// </summary>
	public abstract class GaugeScaleElement : Control
	{
		/// <summary>
		/// Creates a new instance of the GaugeScaleElement class.
		/// </summary>
		protected GaugeScaleElement()
		{
		}

		/// <summary>
		/// Gets the GaugeScaleBase element this element belongs to.
		/// </summary>
		protected internal virtual GaugeScaleBase Scale
		{
			// Only code in this assembly can assign the scale, and it stays null until then.
			get;
			internal set;
		}
	}
}
