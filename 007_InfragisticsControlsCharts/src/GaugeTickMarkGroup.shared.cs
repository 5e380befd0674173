using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The template must hold a ContentPresenter named RootElement; otherwise RootElement stays
	/// null.
	/// </summary>
	[TemplatePart(Name = RootElementName, Type = typeof(ContentPresenter))]
	/// <summary>
	/// Base class for scale tick mark groups.
	/// </summary>
	public abstract class GaugeTickMarkGroupBase : GaugeScaleElement
	{
        private const string RootElementName = "RootElement";

		/// <summary>
		/// Creates a new instance of the GaugeTickMarkGroup class.
		/// </summary>
		protected GaugeTickMarkGroupBase()
		{
		}

		#region Stroke Property
		/// <summary>
		/// Identifies the <see cref="Stroke"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", 
		typeof(Brush), typeof(GaugeTickMarkGroupBase), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the stroke to use for the tick marks.
		/// </summary>
		/// <value>
		/// The brush to use for the tick marks.
		/// </value>
		/// <seealso cref="StrokeProperty"/>
		public Brush Stroke
		{
			get
			{
				return (Brush)this.GetValue(StrokeProperty);
			}
			set
			{
				// Stroke has no change callback, so setting it does not redraw the tick marks.
				this.SetValue(StrokeProperty, value);
			}
		}
		#endregion // Stroke

		#region Interval Property
		/// <summary>
		/// Identifies the <see cref="Interval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register("Interval", 
		typeof(double), typeof(GaugeTickMarkGroupBase), new PropertyMetadata(0.0, OnIntervalChanged));

		/// <summary>
		/// Gets or sets the Interval of the tick mark group.
		/// </summary>
		/// <value>
		/// The interval to use when generating the tickmarks.
		/// </value>
		/// <seealso cref="IntervalProperty"/>
		public double Interval
		{
			get
			{
				return (double)this.GetValue(IntervalProperty);
			}
			set
			{
				this.SetValue(IntervalProperty, value);
			}
		}
		private static void OnIntervalChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeTickMarkGroupBase)d).OnIntervalChanged((double)e.OldValue, (double)e.NewValue);
		}
		private void OnIntervalChanged(double oldValue, double newValue)
		{
			// Any Interval change redraws. The default of 0 leaves the choice of step to the
			// subclass.
			this.Invalidate();
		}
		#endregion // Interval

        /// <summary>
        /// Gets or sets a reference to the RootElement
        /// </summary>
        protected internal ContentPresenter RootElement
        {
            get;
            set;
        }

        /// <summary>
        /// Invoked when the template has been applied to the control.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.RootElement = this.GetTemplateChild(RootElementName) as ContentPresenter;
            // Draws once the root is known. Draw may also run earlier, from an Interval change.
            this.Draw();
        }

		/// <summary>
		/// Invalidates the tickmarks.
		/// </summary>
		public void Invalidate()
		{
			this.Draw();
		}

        /// <summary>
        /// Empty here; subclasses build their tick marks in it.
        /// </summary>
        internal virtual void Draw()
        {
        }
	}
}
