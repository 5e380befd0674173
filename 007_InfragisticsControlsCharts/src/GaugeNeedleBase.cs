using System;
using System.Windows;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base class of the needles that mark a value across a <see cref="GaugeScaleBase"/>.
	/// </summary>
	public abstract class GaugeNeedleBase : GaugeScaleElement
	{
		/// <summary>
		/// Creates a new instance of the GaugeNeedleBase class.
		/// </summary>
		protected GaugeNeedleBase()
		{
		}

		#region Value Property
		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
		typeof(double), typeof(GaugeNeedleBase), new PropertyMetadata(0.0, OnValueChanged));

		/// <summary>
		/// Gets or sets the value the needle points at.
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
			((GaugeNeedleBase)d).OnValueChanged((double)e.OldValue, (double)e.NewValue);
		}
		/// <summary>
		/// Called when the value of the <see cref="Value"/> property changed.
		/// </summary>
		protected virtual void OnValueChanged(double oldValue, double newValue)
		{
			this.OnValueChanged();
		}
		/// <summary>
		/// Moves the needle to its value and raises <see cref="ValueChanged"/>.
		/// </summary>
		protected void OnValueChanged()
		{
			this.Invalidate();
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, new ValueChangedEventArgs(this.Value));
			}
		}

		/// <summary>
		/// Occurs when the <see cref="Value"/> of the needle changed.
		/// </summary>
		public event EventHandler<ValueChangedEventArgs> ValueChanged;
		#endregion // Value

		#region StartExtent / EndExtent Properties
		/// <summary>
		/// Identifies the <see cref="StartExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartExtentProperty = DependencyProperty.Register("StartExtent",
		typeof(double), typeof(GaugeNeedleBase), new PropertyMetadata(0.1, OnExtentChanged));

		/// <summary>
		/// Gets or sets where the needle starts across the scale, as a fraction of its breadth.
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
		typeof(double), typeof(GaugeNeedleBase), new PropertyMetadata(0.6, OnExtentChanged));

		/// <summary>
		/// Gets or sets where the needle ends across the scale, as a fraction of its breadth.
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
			GaugeNeedleBase needle = (GaugeNeedleBase)d;
			if (needle.Scale != null)
			{
				needle.UpdatePosition(needle.Scale);
			}
		}
		#endregion // StartExtent / EndExtent

		#region Methods
		/// <summary>
		/// Places the needle on the given scale.
		/// </summary>
		internal abstract void UpdatePosition(GaugeScaleBase gaugeScale);

		/// <summary>
		/// Places the needle again on its scale, if it has one.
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
