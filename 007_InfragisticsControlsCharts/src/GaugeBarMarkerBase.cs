using System;
using System.Windows;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base class of the bars that fill a <see cref="GaugeScaleBase"/> up to a value.
	/// </summary>
	public abstract class GaugeBarMarkerBase : GaugeScaleElement
	{
		/// <summary>
		/// Creates a new instance of the GaugeBarMarkerBase class.
		/// </summary>
		protected GaugeBarMarkerBase()
		{
		}

		#region Value Property
		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
		typeof(double), typeof(GaugeBarMarkerBase), new PropertyMetadata(0.0, OnValueChanged));

		/// <summary>
		/// Gets or sets the value the bar reaches.
		/// </summary>
		public double Value
		{
			get
			{
				return (double)this.GetValue(ValueProperty);
			}
			set
			{
				this.SetValue(ValueProperty, value);
			}
		}
		private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			GaugeBarMarkerBase marker = (GaugeBarMarkerBase)d;
			marker.Invalidate();
			if (marker.ValueChanged != null)
			{
				marker.ValueChanged(marker, new ValueChangedEventArgs((double)e.NewValue));
			}
		}

		/// <summary>
		/// Occurs when the <see cref="Value"/> of the bar changed.
		/// </summary>
		public event EventHandler<ValueChangedEventArgs> ValueChanged;
		#endregion // Value

		#region StartExtent / EndExtent Properties
		/// <summary>
		/// Identifies the <see cref="StartExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartExtentProperty = DependencyProperty.Register("StartExtent",
		typeof(double), typeof(GaugeBarMarkerBase), new PropertyMetadata(0.2, OnExtentChanged));

		/// <summary>
		/// Gets or sets where the bar starts across the scale, as a fraction of its breadth.
		/// </summary>
		public double StartExtent
		{
			get
			{
				return (double)this.GetValue(StartExtentProperty);
			}
			set
			{
				this.SetValue(StartExtentProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="EndExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndExtentProperty = DependencyProperty.Register("EndExtent",
		typeof(double), typeof(GaugeBarMarkerBase), new PropertyMetadata(0.6, OnExtentChanged));

		/// <summary>
		/// Gets or sets where the bar ends across the scale, as a fraction of its breadth.
		/// </summary>
		public double EndExtent
		{
			get
			{
				return (double)this.GetValue(EndExtentProperty);
			}
			set
			{
				this.SetValue(EndExtentProperty, value);
			}
		}
		private static void OnExtentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeBarMarkerBase)d).Invalidate();
		}
		#endregion // StartExtent / EndExtent

		#region Methods
		/// <summary>
		/// Places and sizes the bar on the given scale.
		/// </summary>
		internal abstract void UpdatePosition(GaugeScaleBase gaugeScale);

		/// <summary>
		/// Places the bar again on its scale, if it has one.
		/// </summary>
		internal virtual void Invalidate()
		{
			if (this.Scale != null)
			{
				this.UpdatePosition(this.Scale);
			}
		}
		#endregion // Methods
	}
}
