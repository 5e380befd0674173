using System;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base class of the linear scales: maps values between <see cref="ScaleStart"/> and <see cref="ScaleEnd"/>
	/// onto its <see cref="Length"/> and hosts its elements in <see cref="RootElement"/>.
	/// </summary>
	public abstract class GaugeScaleBase : FrameworkElement
	{
		/// <summary>
		/// Creates a new instance of the GaugeScaleBase class.
		/// </summary>
		protected GaugeScaleBase()
		{
			this.RootElement = new Grid();
		}

		#region RootElement
		/// <summary>
		/// Gets the grid holding the elements of the scale.
		/// </summary>
		public Grid RootElement
		{
			get;
			private set;
		}
		#endregion // RootElement

		#region ScaleStart / ScaleEnd / Length / Breadth
		/// <summary>
		/// Gets or sets the value at the start of the scale.
		/// </summary>
		internal double ScaleStart { get; set; }

		/// <summary>
		/// Gets or sets the value at the end of the scale.
		/// </summary>
		internal double ScaleEnd { get; set; }

		/// <summary>
		/// Gets or sets the extent of the scale along its orientation, in pixels.
		/// </summary>
		internal double Length { get; set; }

		/// <summary>
		/// Gets or sets the extent of the scale across its orientation, in pixels.
		/// </summary>
		internal double Breadth { get; set; }
		#endregion

		#region Orientation Property
		/// <summary>
		/// Identifies the <see cref="Orientation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation",
		typeof(Orientation), typeof(GaugeScaleBase), new PropertyMetadata(Orientation.Horizontal, OnOrientationChanged));

		/// <summary>
		/// Gets or sets the orientation of the scale: a horizontal scale runs from left to right along the width,
		/// a vertical one from bottom to top along the height.
		/// </summary>
		public Orientation Orientation
		{
			get
			{
				return (Orientation)this.GetValue(OrientationProperty);
			}
			set
			{
				this.SetValue(OrientationProperty, value);
			}
		}
		private static void OnOrientationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeScaleBase)d).OnOrientationChanged((Orientation)e.OldValue, (Orientation)e.NewValue);
		}
		/// <summary>
		/// Called when the value of the <see cref="Orientation"/> property changed.
		/// </summary>
		protected virtual void OnOrientationChanged(Orientation oldValue, Orientation newValue)
		{
			this.InvalidateElements();
		}
		#endregion // Orientation

		#region IsReversed Property
		/// <summary>
		/// Identifies the <see cref="IsReversed"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsReversedProperty = DependencyProperty.Register("IsReversed",
		typeof(bool), typeof(GaugeScaleBase), new PropertyMetadata(false, OnIsReversedChanged));

		/// <summary>
		/// Gets or sets whether the scale runs from its end value to its start value.
		/// </summary>
		public bool IsReversed
		{
			get
			{
				return (bool)this.GetValue(IsReversedProperty);
			}
			set
			{
				this.SetValue(IsReversedProperty, value);
			}
		}
		private static void OnIsReversedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeScaleBase)d).OnIsReversedChanged((bool)e.OldValue, (bool)e.NewValue);
		}
		/// <summary>
		/// Called when the value of the <see cref="IsReversed"/> property changed.
		/// </summary>
		protected virtual void OnIsReversedChanged(bool oldValue, bool newValue)
		{
			this.InvalidateElements();
		}
		#endregion // IsReversed

		#region Interval Property
		/// <summary>
		/// Identifies the <see cref="Interval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register("Interval",
		typeof(double), typeof(GaugeScaleBase), new PropertyMetadata(0.0, OnIntervalChanged));

		/// <summary>
		/// Gets or sets the interval of the scale; zero lets the scale choose it.
		/// </summary>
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
			((GaugeScaleBase)d).OnIntervalChanged((double)e.OldValue, (double)e.NewValue);
		}
		/// <summary>
		/// Called when the value of the <see cref="Interval"/> property changed.
		/// </summary>
		protected virtual void OnIntervalChanged(double oldValue, double newValue)
		{
			this.InvalidateElements();
		}

		/// <summary>
		/// Gets the interval actually used: <see cref="Interval"/> when positive, else a tenth of the scale.
		/// </summary>
		public virtual double ActualInterval
		{
			get
			{
				if (this.Interval > 0)
				{
					return this.Interval;
				}
				return (this.ScaleEnd - this.ScaleStart) / 10;
			}
		}
		#endregion // Interval

		#region Internal State
		/// <summary>
		/// Gets or sets whether the scale is being added to its parent; nothing is drawn meanwhile.
		/// </summary>
		internal bool AddingToParent { get; set; }

		/// <summary>
		/// Gets whether the scale's end lies above its start.
		/// </summary>
		internal bool IsValidScale
		{
			get { return this.ScaleEnd > this.ScaleStart; }
		}

		/// <summary>
		/// Gets whether the root element has been placed in a container by <see cref="Draw"/>.
		/// </summary>
		internal bool IsAttached
		{
			get { return this.RootElement.Parent != null; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Maps a value onto its position along the scale, in pixels from the left (horizontal) or top (vertical)
		/// of the root element.
		/// </summary>
		/// <param name="value">The value to map.</param>
		/// <returns>The position.</returns>
		public virtual double Map(double value)
		{
			double fraction = (value - this.ScaleStart) / (this.ScaleEnd - this.ScaleStart);
			// Vertical scales grow upward, so their start is at the bottom; reversing swaps the ends.
			if ((this.Orientation == Orientation.Vertical) != this.IsReversed)
			{
				fraction = 1 - fraction;
			}
			return this.Length * fraction;
		}

		/// <summary>
		/// Moves the root element into the given container, out of any previous Grid parent, and fills it.
		/// </summary>
		/// <param name="scalesContainer">The grid holding the scales.</param>
		public virtual void Draw(Grid scalesContainer)
		{
			Grid parent = this.RootElement.Parent as Grid;
			if (parent != null)
			{
				parent.Children.Remove(this.RootElement);
			}
			scalesContainer.Children.Add(this.RootElement);
			this.PopulateRootElement();
		}

		/// <summary>
		/// Puts the elements of the scale into the root element.
		/// </summary>
		internal virtual void PopulateRootElement()
		{
		}

		/// <summary>
		/// Redraws the elements of the scale after a change of its mapping.
		/// </summary>
		protected virtual void InvalidateElements()
		{
		}

		/// <summary>
		/// Runs the action for each step of the scale, from start to end.
		/// </summary>
		internal void ScaleLoop(double interval, double postInitial, double preTerminal, Action<double> action)
		{
			GaugeScaleBase.ScaleLoop(interval, postInitial, preTerminal, this.ScaleStart, this.ScaleEnd, this.ActualInterval, action);
		}

		/// <summary>
		/// Runs the action for each value from start + postInitial to end - preTerminal (both included), stepping by
		/// interval when positive, else by actualInterval; 0..100 by 10 gives 11 values.
		/// </summary>
		internal static void ScaleLoop(double interval, double postInitial, double preTerminal, double start, double end, double actualInterval, Action<double> action)
		{
			double step = interval > 0 ? interval : actualInterval;
			if (!(step > 0))
			{
				return;
			}
			double last = end - preTerminal;
			// Values are computed from the start rather than summed, and a small tolerance keeps the end value
			// that rounding would otherwise drop.
			double tolerance = step * 1e-9;
			for (int i = 0; ; i++)
			{
				double value = start + postInitial + i * step;
				if (value > last + tolerance)
				{
					break;
				}
				action(value);
			}
		}
		#endregion // Methods
	}
}
