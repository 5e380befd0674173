// Stand-in for the Windows Phone 8 framework types that the treemap (part 009) calls and the core does not hold:
// tooltips (stored, never shown) and the radial gradient brush that a mapper hands to a node (stored, never drawn).
using System.Collections.ObjectModel;

namespace System.Windows.Controls
{
	public partial class ToolTip : ContentControl
	{
		public bool IsOpen { get; set; }
	}

	public static partial class ToolTipService
	{
		public static readonly DependencyProperty ToolTipProperty = DependencyProperty.RegisterAttached("ToolTip", typeof(object), typeof(ToolTipService), null);

		public static void SetToolTip(DependencyObject element, object value) { element.SetValue(ToolTipProperty, value); }
	}
}

namespace System.Windows.Media
{
	public partial class GradientStop : DependencyObject
	{
		public Color Color { get; set; }
		public double Offset { get; set; }
	}

	public partial class GradientStopCollection : Collection<GradientStop> { }

	public abstract partial class GradientBrush : Brush
	{
		public GradientStopCollection GradientStops { get; set; } = new GradientStopCollection();
	}

	public partial class RadialGradientBrush : GradientBrush { }
}
