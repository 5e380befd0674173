using System;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The template must hold a ContentPresenter named RootElement; without one, RootElement stays
	/// null.
	/// </summary>
	[TemplatePart(Name = RootElementName, Type = typeof(ContentPresenter))]
	[StyleTypedProperty(Property = "LabelStyle", StyleTargetType = typeof(Label))]
	/// <summary>
	/// Base member in scale label groups.
	/// </summary>
	public abstract class GaugeLabelGroupBase : GaugeScaleElement
	{
		/// <summary>
		/// Creates a new instance of the GaugeLabelGroup class.
		/// </summary>
		protected GaugeLabelGroupBase()
		{
		}

		#region LabelStyle Property
		/// <summary>
		/// Identifies the <see cref="LabelStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelStyleProperty = DependencyProperty.Register("LabelStyle", 
		typeof(System.Windows.Style), typeof(GaugeLabelGroupBase), new PropertyMetadata(null, OnLabelStyleChanged));

		/// <summary>
		/// Gets or sets the LabelStyle to use for the labels.
		/// </summary>
		/// <value>
		/// The style to use on the GaugeLabel instances.
		/// </value>
		/// <seealso cref="LabelStyleProperty"/>
		public System.Windows.Style LabelStyle
		{
			get
			{
				return (System.Windows.Style)this.GetValue(LabelStyleProperty);
			}
			set
			{
				this.SetValue(LabelStyleProperty, value);
			}
		}
		private static void OnLabelStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeLabelGroupBase)d).OnLabelStyleChanged((System.Windows.Style)e.OldValue, (System.Windows.Style)e.NewValue);
		}
		/// <summary>
		/// Called to know when the current value of the LabelStyle property has changed.
		/// </summary>
		/// <param name="oldValue">Value of the LabelStyle property before the change.</param>
		/// <param name="newValue">Value of the LabelStyle property after the change.</param>
		protected virtual void OnLabelStyleChanged(System.Windows.Style oldValue, System.Windows.Style newValue)
		{
			// The base class redraws on any style change. Subclasses may override this to skip the
			// redraw.
			this.Draw();
		}
		#endregion // LabelStyle

		#region Interval Property
		/// <summary>
		/// Identifies the <see cref="Interval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register("Interval", 
		typeof(double), typeof(GaugeLabelGroupBase), new PropertyMetadata(0.0, OnIntervalChanged));

		/// <summary>
		/// Gets or sets the Interval of the label group.
		/// </summary>
		/// <value>
		/// The interval to use for the group.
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
			((GaugeLabelGroupBase)d).OnIntervalChanged((double)e.OldValue, (double)e.NewValue);
		}
		private void OnIntervalChanged(double oldValue, double newValue)
		{
			// Any Interval change redraws. The default of 0 leaves the choice of step to the
			// subclass.
			this.Invalidate();
		}
		#endregion // Interval

        private const string RootElementName = "RootElement";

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
            // The as-cast leaves RootElement null, instead of throwing, when the part is missing
            // or of another type.
            this.RootElement = this.GetTemplateChild(RootElementName) as ContentPresenter;
            this.Draw();
        }

		/// <summary>
		/// Invalidates the labels.
		/// </summary>
		public void Invalidate()
		{
			// Public entry point for a redraw; it only calls Draw.
			this.Draw();
		}

		/// <summary>
		/// Does nothing here; subclasses override it to build their labels. It may run before the
		/// template is applied.
		/// </summary>
		internal virtual void Draw()
		{
		}
	}
}
