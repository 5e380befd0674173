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
	[StyleTypedProperty(Property = "TickMarkStyle", StyleTargetType = typeof(RadialGaugeTickMark))]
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

		/// <summary>
		/// Identifies the <see cref="Stroke"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(RadialGaugeTickMarkGroup), new PropertyMetadata(null, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the brush of the tick marks.
		/// </summary>
		public Brush Stroke
		{
			get { return (Brush)this.GetValue(StrokeProperty); }
			set { this.SetValue(StrokeProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="PostInitial"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PostInitialProperty = DependencyProperty.Register("PostInitial", typeof(double), typeof(RadialGaugeTickMarkGroup), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the distance between the start of the scale and the first tick mark.
		/// </summary>
		public double PostInitial
		{
			get { return (double)this.GetValue(PostInitialProperty); }
			set { this.SetValue(PostInitialProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="PreTerminal"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PreTerminalProperty = DependencyProperty.Register("PreTerminal", typeof(double), typeof(RadialGaugeTickMarkGroup), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the distance between the end of the scale and the last tick mark.
		/// </summary>
		public double PreTerminal
		{
			get { return (double)this.GetValue(PreTerminalProperty); }
			set { this.SetValue(PreTerminalProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="TickMarkStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkStyleProperty = DependencyProperty.Register("TickMarkStyle", typeof(Style), typeof(RadialGaugeTickMarkGroup), new PropertyMetadata(null, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the style of the tick marks.
		/// </summary>
		public Style TickMarkStyle
		{
			get { return (Style)this.GetValue(TickMarkStyleProperty); }
			set { this.SetValue(TickMarkStyleProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="InverseBrushRotation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InverseBrushRotationProperty = DependencyProperty.Register("InverseBrushRotation", typeof(bool), typeof(RadialGaugeTickMarkGroup), new PropertyMetadata(false, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets whether each tick mark's brush turns against the tick mark, so that it keeps its direction.
		/// </summary>
		public bool InverseBrushRotation
		{
			get { return (bool)this.GetValue(InverseBrushRotationProperty); }
			set { this.SetValue(InverseBrushRotationProperty, value); }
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
			this.Scale.ScaleLoop(this.Interval, this.PostInitial, this.PreTerminal, (currentValue) =>
			{
				RadialGaugeTickMark tickMark = new RadialGaugeTickMark();
				if (this.TickMarkStyle != null)
				{
					tickMark.Style = this.TickMarkStyle;
				}
				double angle = this.Scale.Map(currentValue);
				if (this.Stroke != null)
				{
					tickMark.Stroke = this.InverseBrushRotation ? BrushUtil.Duplicate(this.Stroke) : this.Stroke;
					if (this.InverseBrushRotation)
					{
						tickMark.Stroke.RelativeTransform = new RotateTransform() { Angle = -angle, CenterX = .5, CenterY = .5 };
					}
				}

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
