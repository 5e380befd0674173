// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.Shapes) and the visual tree helper: shapes hold their
// geometry and brushes; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Shapes
{
	public abstract partial class Shape : FrameworkElement
	{
		public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(Shape), null);
		public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(Shape), null);
		public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(Shape), new PropertyMetadata(1.0));

		public Brush Fill { get { return (Brush)this.GetValue(FillProperty); } set { this.SetValue(FillProperty, value); } }
		public Brush Stroke { get { return (Brush)this.GetValue(StrokeProperty); } set { this.SetValue(StrokeProperty, value); } }
		public double StrokeThickness { get { return (double)this.GetValue(StrokeThicknessProperty); } set { this.SetValue(StrokeThicknessProperty, value); } }
		/// <summary>
		/// Any non-null Fill or Stroke makes the element's whole layout rectangle count as hit. On
		/// the phone, a shape is hit only where its fill or stroke geometry actually paints.
		/// </summary>
		internal override bool HitsSelf { get { return this.Fill != null || this.Stroke != null; } }
	}

	public sealed partial class Rectangle : Shape
	{
	}

	public sealed partial class Path : Shape
	{
		public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(Geometry), typeof(Path), null);
		public Geometry Data { get { return (Geometry)this.GetValue(DataProperty); } set { this.SetValue(DataProperty, value); } }
	}

	public sealed partial class Polygon : Shape
	{
		public PointCollection Points { get; set; } = new PointCollection();
	}
}

namespace System.Windows.Media
{
	public static partial class VisualTreeHelper
	{
		public static int GetChildrenCount(DependencyObject reference) { return (reference as UIElement)?.VisualChildren.Count ?? 0; }
		public static DependencyObject GetChild(DependencyObject reference, int childIndex) { return ((UIElement)reference).VisualChildren[childIndex]; }
		public static DependencyObject GetParent(DependencyObject reference) { return (reference as UIElement)?.VisualParent; }

		/// <summary>The elements under a point of the root's space, topmost first.</summary>
		public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
		{
			var found = new List<UIElement>();
			Collect(subtree, intersectingPoint, found);
			found.Reverse();
			return found;
		}

		private static void Collect(UIElement e, Point p, List<UIElement> found)
		{
			if (e.Visibility == Visibility.Collapsed || !e.IsHitTestVisible) return;
			Point local = e.TransformToVisual(null).Inverse.Transform(p);
			// The test uses only the layout rectangle, so Clip and a shape's geometry play no part
			// in the hit here.
			if (e.HitsSelf && local.X >= 0 && local.Y >= 0 && local.X <= e.RenderSize.Width && local.Y <= e.RenderSize.Height) found.Add(e);
			foreach (UIElement child in e.VisualChildren) Collect(child, p, found);
		}
	}
}

namespace System.Windows.Automation.Peers
{
	public abstract partial class AutomationPeer { }
}

namespace System.Windows.Ink
{
	/// <summary>Stand-in: the namespace exists on the phone; the parts only import it.</summary>
	public partial class Stroke { }
}

namespace System.Windows.Documents
{
	/// <summary>Stand-in: the namespace exists on the phone; the parts only import it.</summary>
	public partial class Run { }
}
