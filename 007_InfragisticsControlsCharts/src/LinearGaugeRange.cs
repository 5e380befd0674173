using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A coloured band of a <see cref="LinearGaugeScale"/> between two values.
	/// </summary>
	[TemplatePart(Name = RangeShapeName, Type = typeof(Polygon))]
	public class LinearGaugeRange : Control, IHaveZIndex
	{
		private const string RangeShapeName = "RangeShape";

		/// <summary>
		/// Creates a new instance of the LinearGaugeRange class.
		/// </summary>
		public LinearGaugeRange()
		{
			this.DefaultStyleKey = typeof(LinearGaugeRange);
		}

		#region Properties
		private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			((LinearGaugeRange)sender).InvalidateMeasure();
		}

		/// <summary>
		/// Identifies the <see cref="StartValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartValueProperty = DependencyProperty.Register("StartValue", typeof(double), typeof(LinearGaugeRange), new PropertyMetadata(0.0, HandlePropertyChanged));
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
		public static readonly DependencyProperty EndValueProperty = DependencyProperty.Register("EndValue", typeof(double), typeof(LinearGaugeRange), new PropertyMetadata(0.0, HandlePropertyChanged));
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
		public static readonly DependencyProperty OuterExtentProperty = DependencyProperty.Register("OuterExtent", typeof(double), typeof(LinearGaugeRange), new PropertyMetadata(0.2, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the outer edge of the range across the scale, as a fraction of its breadth.
		/// </summary>
		public double OuterExtent
		{
			get { return (double)this.GetValue(OuterExtentProperty); }
			set { this.SetValue(OuterExtentProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="InnerExtentStart"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InnerExtentStartProperty = DependencyProperty.Register("InnerExtentStart", typeof(double), typeof(LinearGaugeRange), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the inner edge of the range at its start value, as a fraction of the breadth.
		/// </summary>
		public double InnerExtentStart
		{
			get { return (double)this.GetValue(InnerExtentStartProperty); }
			set { this.SetValue(InnerExtentStartProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="InnerExtentEnd"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InnerExtentEndProperty = DependencyProperty.Register("InnerExtentEnd", typeof(double), typeof(LinearGaugeRange), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the inner edge of the range at its end value, as a fraction of the breadth.
		/// </summary>
		public double InnerExtentEnd
		{
			get { return (double)this.GetValue(InnerExtentEndProperty); }
			set { this.SetValue(InnerExtentEndProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="Fill"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(LinearGaugeRange), new PropertyMetadata(null));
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
		public static readonly DependencyProperty ZIndexProperty = DependencyProperty.Register("ZIndex", typeof(int), typeof(LinearGaugeRange), new PropertyMetadata(0));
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
		internal GaugeScaleBase Scale { get; set; }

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
		/// Shapes the band between the mapped start and end values, from the inner extents (tapering from start
		/// to end) to the outer extent, measured from the bottom of a horizontal scale and the left of a vertical one.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize)
		{
			if (this.Scale != null && this.RangeShape != null)
			{
				double breadth = this.Scale.Breadth;
				double start = this.Scale.Map(this.StartValue);
				double end = this.Scale.Map(this.EndValue);
				double outer = breadth * this.OuterExtent;
				double innerStart = breadth * this.InnerExtentStart;
				double innerEnd = breadth * this.InnerExtentEnd;

				PointCollection points = new PointCollection();
				if (this.Scale.Orientation == Orientation.Horizontal)
				{
					points.Add(new Point(start, breadth - innerStart));
					points.Add(new Point(start, breadth - outer));
					points.Add(new Point(end, breadth - outer));
					points.Add(new Point(end, breadth - innerEnd));
				}
				else
				{
					points.Add(new Point(innerStart, start));
					points.Add(new Point(outer, start));
					points.Add(new Point(outer, end));
					points.Add(new Point(innerEnd, end));
				}
				this.RangeShape.Points = points;
			}
			return base.MeasureOverride(availableSize);
		}
	}
}
