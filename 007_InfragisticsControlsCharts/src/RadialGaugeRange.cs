using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A coloured arc band of a <see cref="RadialGaugeScale"/> between two values.
	/// </summary>
	[TemplatePart(Name = RangeShapeName, Type = typeof(Polygon))]
	public class RadialGaugeRange : Control, IHaveZIndex
	{
		private const string RangeShapeName = "RangeShape";

		/// <summary>
		/// Creates a new instance of the RadialGaugeRange class.
		/// </summary>
		public RadialGaugeRange()
		{
			this.DefaultStyleKey = typeof(RadialGaugeRange);
		}

		#region Properties
		private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			((RadialGaugeRange)sender).InvalidateMeasure();
		}

		/// <summary>
		/// Identifies the <see cref="StartValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartValueProperty = DependencyProperty.Register("StartValue", typeof(double), typeof(RadialGaugeRange), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the value where the range starts.
		/// </summary>
		public double StartValue
		{
			get { return (double)this.GetValue(StartValueProperty); }
			set { this.SetValue(StartValueProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="EndValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndValueProperty = DependencyProperty.Register("EndValue", typeof(double), typeof(RadialGaugeRange), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the value where the range ends.
		/// </summary>
		public double EndValue
		{
			get { return (double)this.GetValue(EndValueProperty); }
			set { this.SetValue(EndValueProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="OuterExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OuterExtentProperty = DependencyProperty.Register("OuterExtent", typeof(double), typeof(RadialGaugeRange), new PropertyMetadata(0.9, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the outer edge of the range from the centre, as a fraction of the radius.
		/// </summary>
		public double OuterExtent
		{
			get { return (double)this.GetValue(OuterExtentProperty); }
			set { this.SetValue(OuterExtentProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="InnerExtentStart"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InnerExtentStartProperty = DependencyProperty.Register("InnerExtentStart", typeof(double), typeof(RadialGaugeRange), new PropertyMetadata(0.8, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the inner edge of the range at its start value, as a fraction of the radius.
		/// </summary>
		public double InnerExtentStart
		{
			get { return (double)this.GetValue(InnerExtentStartProperty); }
			set { this.SetValue(InnerExtentStartProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="InnerExtentEnd"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InnerExtentEndProperty = DependencyProperty.Register("InnerExtentEnd", typeof(double), typeof(RadialGaugeRange), new PropertyMetadata(0.8, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the inner edge of the range at its end value, as a fraction of the radius.
		/// </summary>
		public double InnerExtentEnd
		{
			get { return (double)this.GetValue(InnerExtentEndProperty); }
			set { this.SetValue(InnerExtentEndProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="Fill"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(RadialGaugeRange), new PropertyMetadata(null));
		/// <summary>
		/// Gets or sets the brush filling the range.
		/// </summary>
		public Brush Fill
		{
			get { return (Brush)this.GetValue(FillProperty); }
			set { this.SetValue(FillProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="ZIndex"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ZIndexProperty = DependencyProperty.Register("ZIndex", typeof(int), typeof(RadialGaugeRange), new PropertyMetadata(0));
		/// <summary>
		/// Gets or sets the order of the range among the elements of its scale.
		/// </summary>
		public int ZIndex
		{
			get { return (int)this.GetValue(ZIndexProperty); }
			set { this.SetValue(ZIndexProperty, value); }
		}

		/// <summary>
		/// Gets or sets the scale the range belongs to.
		/// </summary>
		internal RadialGaugeScale Scale { get; set; }

		private Polygon RangeShape { get; set; }
		#endregion // Properties

		/// <summary>
		/// Picks up the shape of the template.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			this.RangeShape = this.GetTemplateChild(RangeShapeName) as Polygon;
		}

		/// <summary>
		/// Shapes the arc band between the angles of the start and end values, out to the outer extent of the radius
		/// and back along the inner extent, which tapers from start to end.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize)
		{
			if (this.Scale != null && this.RangeShape != null && availableSize.Width > 0 && !double.IsInfinity(availableSize.Width))
			{
				double radius = availableSize.Width / 2;
				double startAngle = this.Scale.Map(this.StartValue);
				double endAngle = this.Scale.Map(this.EndValue);
				// A point at least every 5 degrees along each arc.
				int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(endAngle - startAngle) / 5));

				PointCollection points = new PointCollection();
				for (int i = 0; i <= steps; i++)
				{
					points.Add(PointAt(radius, startAngle + (endAngle - startAngle) * i / steps, this.OuterExtent));
				}
				for (int i = steps; i >= 0; i--)
				{
					double extent = this.InnerExtentStart + (this.InnerExtentEnd - this.InnerExtentStart) * i / steps;
					points.Add(PointAt(radius, startAngle + (endAngle - startAngle) * i / steps, extent));
				}
				this.RangeShape.Points = points;
			}
			return base.MeasureOverride(availableSize);
		}

		private static Point PointAt(double radius, double angle, double extent)
		{
			double radians = angle * Math.PI / 180;
			return new Point(radius + radius * extent * Math.Cos(radians), radius + radius * extent * Math.Sin(radians));
		}
	}
}
