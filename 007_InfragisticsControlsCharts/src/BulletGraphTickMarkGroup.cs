using System;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The tick marks of a <see cref="QuantitativeScale"/>, one at each interval from the scale's
	/// <see cref="QuantitativeScale.IntervalStart"/> to its end.
	/// </summary>
	public class BulletGraphTickMarkGroup : GaugeTickMarkGroupBase
	{
		/// <summary>
		/// Creates a new instance of the BulletGraphTickMarkGroup class.
		/// </summary>
		public BulletGraphTickMarkGroup()
		{
			this.DefaultStyleKey = typeof(BulletGraphTickMarkGroup);
		}

		#region Length Property
		/// <summary>
		/// Identifies the <see cref="Length"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LengthProperty = DependencyProperty.Register("Length",
		typeof(double), typeof(BulletGraphTickMarkGroup), new PropertyMetadata(5.0, OnTickMarkPropertyChanged));

		/// <summary>
		/// Gets or sets the length of the tick marks across the scale, in pixels.
		/// </summary>
		public double Length
		{
			get
			{
				return (double)this.GetValue(LengthProperty);
			}
			set
			{
				this.SetValue(LengthProperty, value);
			}
		}
		#endregion // Length

		#region Thickness Property
		/// <summary>
		/// Identifies the <see cref="Thickness"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ThicknessProperty = DependencyProperty.Register("Thickness",
		typeof(double), typeof(BulletGraphTickMarkGroup), new PropertyMetadata(1.0, OnTickMarkPropertyChanged));

		/// <summary>
		/// Gets or sets the thickness of the tick marks along the scale, in pixels.
		/// </summary>
		public double Thickness
		{
			get
			{
				return (double)this.GetValue(ThicknessProperty);
			}
			set
			{
				this.SetValue(ThicknessProperty, value);
			}
		}
		#endregion // Thickness

		#region EdgeAlignment Property
		/// <summary>
		/// Identifies the <see cref="EdgeAlignment"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EdgeAlignmentProperty = DependencyProperty.Register("EdgeAlignment",
		typeof(EdgeAlignment), typeof(BulletGraphTickMarkGroup), new PropertyMetadata(EdgeAlignment.OuterSide, OnTickMarkPropertyChanged));

		/// <summary>
		/// Gets or sets the edge of the scale the tick marks stand on: the outer (top or left) or the inner (bottom or right) one.
		/// </summary>
		public EdgeAlignment EdgeAlignment
		{
			get
			{
				return (EdgeAlignment)this.GetValue(EdgeAlignmentProperty);
			}
			set
			{
				this.SetValue(EdgeAlignmentProperty, value);
			}
		}
		#endregion // EdgeAlignment

		private static void OnTickMarkPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((BulletGraphTickMarkGroup)d).Draw();
		}

		/// <summary>
		/// Rebuilds every tick mark in a canvas held by the root element.
		/// </summary>
		internal override void Draw()
		{
			QuantitativeScale scale = this.Scale as QuantitativeScale;
			if (scale == null || this.RootElement == null)
			{
				return;
			}

			Canvas canvas = new Canvas();
			double interval = this.Interval > 0 ? this.Interval : scale.ActualInterval;
			double edge = this.EdgeAlignment == EdgeAlignment.OuterSide ? 0 : scale.Breadth - this.Length;
			// A vertical scale runs along y, so its tick marks lie across it, standing on its left or right edge.
			bool vertical = scale.Orientation == Orientation.Vertical;
			GaugeScaleBase.ScaleLoop(interval, 0, 0, scale.IntervalStart, scale.ScaleEnd, scale.ActualInterval, value =>
			{
				BulletGraphTickMark tickMark = new BulletGraphTickMark();
				tickMark.Value = value;
				tickMark.Stroke = this.Stroke;
				tickMark.Width = vertical ? this.Length : this.Thickness;
				tickMark.Height = vertical ? this.Thickness : this.Length;
				double position = scale.Map(value) - this.Thickness / 2;
				Canvas.SetLeft(tickMark, vertical ? edge : position);
				Canvas.SetTop(tickMark, vertical ? position : edge);
				canvas.Children.Add(tickMark);
			});
			this.RootElement.Content = canvas;
		}
	}
}
