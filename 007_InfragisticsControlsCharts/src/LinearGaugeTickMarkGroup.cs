using System;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A group of tick marks drawn at each interval of a <see cref="LinearGaugeScale"/>.
	/// </summary>
	public class LinearGaugeTickMarkGroup : GaugeTickMarkGroupBase, IHaveZIndex
	{
		/// <summary>
		/// Creates a new instance of the LinearGaugeTickMarkGroup class.
		/// </summary>
		public LinearGaugeTickMarkGroup()
		{
			this.DefaultStyleKey = typeof(LinearGaugeTickMarkGroup);
		}

		/// <summary>
		/// Gets the scale the group belongs to; the tick marks are drawn again whenever its root changes size, after
		/// the scale has taken its new length and breadth from it.
		/// </summary>
		protected internal override GaugeScaleBase Scale
		{
			get
			{
				return base.Scale;
			}
			internal set
			{
				if (base.Scale != null)
				{
					base.Scale.RootElement.SizeChanged -= this.ScaleRoot_SizeChanged;
				}
				base.Scale = value;
				if (value != null)
				{
					value.RootElement.SizeChanged += this.ScaleRoot_SizeChanged;
				}
			}
		}

		private void ScaleRoot_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			this.Draw();
		}

		#region Properties
		private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			((LinearGaugeTickMarkGroup)sender).Invalidate();
		}

		/// <summary>
		/// Identifies the <see cref="ZIndex"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ZIndexProperty = DependencyProperty.Register("ZIndex", typeof(int), typeof(LinearGaugeTickMarkGroup), new PropertyMetadata(0));
		/// <summary>
		/// Gets or sets the order of the group among the elements of its scale.
		/// </summary>
		public int ZIndex
		{
			get { return (int)this.GetValue(ZIndexProperty); }
			set { this.SetValue(ZIndexProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="StartExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartExtentProperty = DependencyProperty.Register("StartExtent", typeof(double), typeof(LinearGaugeTickMarkGroup), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets where the tick marks start across the scale, as a fraction of its breadth.
		/// </summary>
		public double StartExtent
		{
			get { return (double)this.GetValue(StartExtentProperty); }
			set { this.SetValue(StartExtentProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="EndExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndExtentProperty = DependencyProperty.Register("EndExtent", typeof(double), typeof(LinearGaugeTickMarkGroup), new PropertyMetadata(0.5, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets where the tick marks end across the scale, as a fraction of its breadth.
		/// </summary>
		public double EndExtent
		{
			get { return (double)this.GetValue(EndExtentProperty); }
			set { this.SetValue(EndExtentProperty, value); }
		}

		#endregion // Properties

		/// <summary>
		/// Puts one tick mark at each interval of the scale, across the breadth from StartExtent to EndExtent
		/// (measured from the bottom of a horizontal scale and from the left of a vertical one).
		/// </summary>
		internal override void Draw()
		{
			if (this.Scale == null || this.RootElement == null || !this.Scale.IsValidScale)
			{
				return;
			}

			Canvas rootCanvas = new Canvas();
			this.RootElement.Content = rootCanvas;

			double breadth = this.Scale.Breadth;
			double start = breadth * this.StartExtent;
			double end = breadth * this.EndExtent;
			this.Scale.ScaleLoop(this.Interval, 0, 0, (currentValue) =>
			{
				LinearGaugeTickMark tickMark = new LinearGaugeTickMark();
				tickMark.Value = currentValue;
				if (this.Stroke != null)
				{
					tickMark.Stroke = this.Stroke;
				}

				double position = this.Scale.Map(currentValue);
				if (this.Scale.Orientation == Orientation.Horizontal)
				{
					tickMark.Height = Math.Abs(end - start);
					Canvas.SetLeft(tickMark, position);
					Canvas.SetTop(tickMark, breadth - Math.Max(start, end));
				}
				else
				{
					tickMark.Width = Math.Abs(end - start);
					Canvas.SetLeft(tickMark, Math.Min(start, end));
					Canvas.SetTop(tickMark, position);
				}
				rootCanvas.Children.Add(tickMark);
			});
		}
	}
}
