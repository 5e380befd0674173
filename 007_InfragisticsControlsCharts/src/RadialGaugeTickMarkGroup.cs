using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A group of tick marks drawn at each interval of a <see cref="RadialGaugeScale"/>.
	/// </summary>
	[TemplatePart(Name = RootElementName, Type = typeof(ContentPresenter))]
	public class RadialGaugeTickMarkGroup : RadialGaugeScaleElement
	{
		private const string RootElementName = "RootElement";

		/// <summary>
		/// Creates a new instance of the RadialGaugeTickMarkGroup class.
		/// </summary>
		public RadialGaugeTickMarkGroup()
		{
			this.DefaultStyleKey = typeof(RadialGaugeTickMarkGroup);
			this.SizeChanged += (sender, e) => this.Draw();
		}

		#region Properties
		private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			((RadialGaugeTickMarkGroup)sender).Draw();
		}

		/// <summary>
		/// Identifies the <see cref="StartExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartExtentProperty = DependencyProperty.Register("StartExtent", typeof(double), typeof(RadialGaugeTickMarkGroup), new PropertyMetadata(0.8, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets where the tick marks start, as a fraction of the radius from the centre.
		/// </summary>
		public double StartExtent
		{
			get { return (double)this.GetValue(StartExtentProperty); }
			set { this.SetValue(StartExtentProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="EndExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndExtentProperty = DependencyProperty.Register("EndExtent", typeof(double), typeof(RadialGaugeTickMarkGroup), new PropertyMetadata(0.9, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets where the tick marks end, as a fraction of the radius from the centre.
		/// </summary>
		public double EndExtent
		{
			get { return (double)this.GetValue(EndExtentProperty); }
			set { this.SetValue(EndExtentProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="Interval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register("Interval", typeof(double), typeof(RadialGaugeTickMarkGroup), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the interval of the tick marks; zero takes the scale's.
		/// </summary>
		public double Interval
		{
			get { return (double)this.GetValue(IntervalProperty); }
			set { this.SetValue(IntervalProperty, value); }
		}

		private ContentPresenter RootElement { get; set; }
		#endregion // Properties

		/// <summary>
		/// Picks up the root element of the template and draws the tick marks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			this.RootElement = this.GetTemplateChild(RootElementName) as ContentPresenter;
			this.Draw();
		}

		/// <summary>
		/// Puts one tick mark at each interval of the scale, from StartExtent to EndExtent of the radius, turned
		/// about the centre to the angle of its value.
		/// </summary>
		internal void Draw()
		{
			if (this.Scale == null || this.RootElement == null || !this.Scale.IsValidScale)
			{
				return;
			}
			if (this.ActualWidth <= 0 || this.ActualHeight <= 0)
			{
				return;
			}

			Canvas rootCanvas = new Canvas();
			this.RootElement.Content = rootCanvas;

			double radius = this.ActualWidth / 2;
			double startX = radius + radius * this.StartExtent;
			double endX = radius + radius * this.EndExtent;
			this.Scale.ScaleLoop(this.Interval, 0, 0, (currentValue) =>
			{
				RadialGaugeTickMark tickMark = new RadialGaugeTickMark();
				double angle = this.Scale.Map(currentValue);
				tickMark.Width = Math.Max(0, endX - startX);
				// Turned about the centre, which lies radius - startX to the left of the tick mark's origin.
				tickMark.RenderTransform = new RotateTransform() { Angle = angle, CenterX = radius - startX, CenterY = 0 };
				Canvas.SetLeft(tickMark, startX);
				Canvas.SetTop(tickMark, radius);
				rootCanvas.Children.Add(tickMark);
			});
		}
	}
}
