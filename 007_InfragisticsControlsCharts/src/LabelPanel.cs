using System;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls.Charts;

namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// Lays out the labels of a <see cref="BulletGraphLabelGroup"/>: each one centred on the position of its
	/// value along the scale, at the bottom of the panel (at its right when the scale is vertical).
	/// </summary>
	internal class LabelPanel : Panel
	{
		/// <summary>
		/// Gets or sets the scale the labels are placed on.
		/// </summary>
		internal QuantitativeScale Scale { get; set; }

		protected override Size MeasureOverride(Size availableSize)
		{
			double height = 0;
			foreach (UIElement child in this.Children)
			{
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				height = Math.Max(height, child.DesiredSize.Height);
			}
			return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width, height);
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			bool vertical = this.Scale != null && this.Scale.Orientation == Orientation.Vertical;
			foreach (UIElement child in this.Children)
			{
				Label label = child as Label;
				double position = (label != null && this.Scale != null) ? this.Scale.Map(label.Value) : 0;
				Size size = child.DesiredSize;
				child.Arrange(vertical ? new Rect(finalSize.Width - size.Width, position - size.Height / 2, size.Width, size.Height)
					: new Rect(position - size.Width / 2, finalSize.Height - size.Height, size.Width, size.Height));
			}
			return finalSize;
		}
	}
}
