using System;
using System.Windows;
using System.Windows.Threading;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A class holding response characteristics of a <see cref="ValueMarker"/> when the
	/// <see cref="GaugeMarkerResponse.Enabled"/> property is set to <b>true</b>.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// This class receives the <see cref="ValueMarker.Value"/> of an associated <see cref="ValueMarker"/>
	/// and changes the response to that value based on the <b>ResponseTime</b> and <b>RefreshRate</b>
	/// properties. It is this <b>GaugeMarkerResponse</b> object that actually sets the location of the
	/// ValueMarker, NOT the ValueMarker itself.
	/// </para>
	/// </remarks>
	public class GaugeMarkerResponse : DependencyObject
	{
		#region Properties
		#region Public Properties
		/// <summary>
		/// Gets or sets the time interval between updates of the response.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// A script that feeds values to the target <see cref="ValueMarker"/> controlled by this <b>GaugeMarkerResponse</b>
		/// instance wants to sample less frequently. If a TimeSpan is specified, this object will refresh its calculated value
		/// at that time interval.
		/// </para>
		/// </remarks>
		/// <seealso cref="RefreshRate"/>
		/// <value>A <i>TimeSpan</i> that specifies the interval at which you want the needle to be updated.</value>
		public virtual TimeSpan RefreshRate
		{
			get
			{
				// Not a stored value; the timer interval is the only place the refresh rate lives.
				return this.Timer.Interval;
			}
			set
			{
				this.Timer.Interval = value;
			}
		} // RefreshRate
		#region ResponseTime
		/// <summary>
		/// Identifies the <see cref="ResponseTime"/> dependency property.
		/// </summary>
		/// <seealso cref="ResponseTime"/>
		public static readonly DependencyProperty ResponseTimeProperty = DependencyProperty.Register("ResponseTime", typeof(TimeSpan), typeof(GaugeMarkerResponse), new PropertyMetadata(TimeSpan.FromSeconds(5), new PropertyChangedCallback(HandlePropertyChanged)));
		/// <summary>
		/// Gets or sets the time consumed by the response from 0 to 63% of a step input.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// When the script gives a new value to the target <see cref="ValueMarker"/>, this controls
		/// how long it takes for the marker to move to that new value.
		/// </para>
		/// </remarks>
		/// <seealso cref="ResponseTimeProperty"/>
		/// <value>A TimeSpan specifying response time for the target <see cref="ValueMarker"/>.</value>
		public virtual TimeSpan ResponseTime
		{
			get
			{
				return (TimeSpan)this.GetValue(ResponseTimeProperty);
			}
			set
			{
				this.SetValue(ResponseTimeProperty, value);
			}
		} // ResponseTime
		#endregion //ResponseTime
		#region Enabled
		/// <summary>
		/// Identifies the <see cref="Enabled"/> dependency property.
		/// </summary>
		/// <seealso cref="Enabled"/>
		public static readonly DependencyProperty EnabledProperty = DependencyProperty.Register("Enabled", typeof(bool), typeof(GaugeMarkerResponse), new PropertyMetadata(false, new PropertyChangedCallback(HandlePropertyChanged)));
		/// <summary>
		/// Gets or sets whether to control response of the <see cref="ValueMarker"/> it is targeting.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If this <b>Boolean</b> is set to <b>true</b>,  this class will attempt to generate a response to the value that 
		/// comes into this object. The target ValueMarker will not change its position on the Gauge unless this property
		/// is set to <b>true</b>.
		/// </para>
		/// </remarks>
		/// <seealso cref="EnabledProperty"/>
		/// <value>
		/// If <b>false</b>, the the target <see cref="ValueMarker"/> will not change due to the value fed to
		/// this object. If <b>true</b>, the marker will follow responses given to it by this object.
		/// </value>
		public virtual bool Enabled
		{
			get
			{
				return (bool)this.GetValue(EnabledProperty);
			}
			set
			{
				this.SetValue(EnabledProperty, value);
			}
		} // Enabled
		#endregion //Enabled
		#endregion //Public Properties
		#region Private/Internal Properties
		#region PreviousValue
		private double _PreviousValue;
		// For a supplied task, the point currently in time.
		internal double PreviousValue
		{
			get
			{
				return this._PreviousValue;
			}
			private set
			{
				this._PreviousValue = value;
				this.OnValueChanged();
			}
		} // Value
		#endregion PreviousValue
		#region NextValue
		private double _NextValue;
		// The destination location for the task at the end of the response time.
		private double NextValue
		{
			get
			{
				return this._NextValue;
			}
			set
			{
				this._NextValue = value;
			}
		} // NextValue
		#endregion NextValue
		#region PreviousValue/NextValue Common
		private DateTime _TimerStarted;
		// The moment at which the current response cycle started.
		private DateTime TimerStarted
		{
			get
			{
				return this._TimerStarted;
			}
			set
			{
				this._TimerStarted = value;
			}
		} // TimerStarted
		#endregion PreviousValue/NextValue Common
		#region RadialGaugeScale
		// Scale passed from an owning GaugeMarkerResponse, if necessary.
		private RadialGaugeScale _RadialGaugeScale;
		/// <summary>
		/// Only the setter is internal. The getter is private, so callers can supply a scale but
		/// cannot read it back.
		/// </summary>
		internal RadialGaugeScale RadialGaugeScale
		{
		    private get
			{
				return this._RadialGaugeScale;
			}
			set
			{
				this._RadialGaugeScale = value;
			}
		} // RadialGaugeScale
		#endregion RadialGaugeScale
		#region GaugeScaleBase
		// Scale passed from an owning GaugeMarkerResponse, if necessary.
		private GaugeScaleBase _GaugeScaleBase;
		internal GaugeScaleBase GaugeScaleBase
		{
		    private get
			{
				return this._GaugeScaleBase;
			}
			set
			{
				this._GaugeScaleBase = value;
			}
		} // GaugeScaleBase
		#endregion GaugeScaleBase
		#region HasScale
		// Tells if this has an owning GaugeMarkerResponse with a Scale.
		private bool HasScale
		{
			get
			{
				return this.GaugeScaleBase != null || this.RadialGaugeScale != null;
			}
		} // HasScale
		#endregion HasScale
		#region Scale Results
		private double StartValue
		{
			get
			{
				// When both scales are set, the radial scale takes precedence. When neither is
				// set, the GaugeScaleBase branch is reached with null, which is why Timer_Tick
				// checks HasScale first.
				if (this.RadialGaugeScale != null)
				{
					return this.RadialGaugeScale.StartValue;
				}
				return this.GaugeScaleBase.ScaleStart;
			}
		}
		private double EndValue
		{
			get
			{
				if (this.RadialGaugeScale != null)
				{
					return this.RadialGaugeScale.EndValue;
				}
				return this.GaugeScaleBase.ScaleEnd;
			}
		}
		#endregion Scale Results
		#region Timer
		private DispatcherTimer _Timer;
		// Drives the periodic updates of the response.
		private DispatcherTimer Timer
		{
			get
			{
				return this._Timer;
			}
			set
			{
				this._Timer = value;
			}
		} // Timer
		#endregion Timer
		#endregion //Private/Internal Properties
		#endregion //Properties
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="GaugeMarkerResponse"/> object.
		/// </summary>
		public GaugeMarkerResponse()
		{
			// NaN marks that no value has arrived yet; NewValue relies on it to take the first
			// value directly instead of easing toward it. Assigning PreviousValue also raises
			// ValueChanged, so handlers see NaN once here.
			this.PreviousValue = this.NextValue = double.NaN;
			// The timer is created before anything reads RefreshRate, because RefreshRate reads
			// and writes straight through to Timer.Interval and has no field of its own.
			this.Timer = new DispatcherTimer();
			// Default refresh of 10 ms, so the response is recomputed about 100 times a second
			// until RefreshRate is set.
			this.Timer.Interval = TimeSpan.FromMilliseconds(10);
			this.Timer.Tick += this.Timer_Tick;
		}
		#endregion // Constructor
		#region Methods
		#region Private Methods
		#region For Timer
		// Event handler for the Timer that occurs when it's time to adjust the needle position
		private void Timer_Tick(object sender, EventArgs e)
		{
			// Without a scale there is no range to divide by, and a zero refresh rate would put
			// zero in the divisor of equationPart1, so the tick does nothing in either case.
			if (!this.HasScale || this.RefreshRate == TimeSpan.Zero)
			{
				return;
			}

			// Calculate the percent of the scale to move.  Scale must be filled out before this method like.
			double relativeMovementPercent = (this.NextValue - this.PreviousValue) / (this.EndValue - this.StartValue);
			// Calculate the equation p[art. # 1 => [sum=0:n]{RT*(RT/RR)/2)}
			double equationPart1 = (double)this.ResponseTime.Ticks * (this.ResponseTime.Ticks / this.RefreshRate.Ticks / 2d) * Math.Abs(relativeMovementPercent);
			// Exponential decay from 1 toward 0 as time since TimerStarted grows. When the
			// remaining distance is zero, equationPart1 is zero and the exponent is not finite.
			double equationPart2 = Math.Exp(-1 * DateTime.Now.Subtract(this.TimerStarted).Ticks / equationPart1);
			double previousValueLocal = this.PreviousValue;
			double nextValueLocal = this.NextValue;
			// PreviousValue is moved toward NextValue by the decayed fraction of the gap. Setting
			// it also raises ValueChanged on every tick.
			this.PreviousValue = (double)equationPart2 * (previousValueLocal - nextValueLocal) + nextValueLocal;

			// The timer stops only when the value exactly equals the target, which the decay may
			// reach only after the gap has rounded away.
			if (this.PreviousValue == this.NextValue)
			{
				this.Timer.Stop();
				// Resets the cycle start so that the next NewValue measures elapsed time from
				// here.
				this.TimerStarted = DateTime.Now;
			}
		} // Timer_Tick
		#endregion //For Timer

		// Callback registered for the ResponseTime and Enabled dependency properties.
		private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
		} // HandlePropertyChanged
		#endregion //Private Methods
		#region Internal Methods
		/// <summary>
		/// Provides the current value of the response.
		/// </summary>
		/// <remarks>
		/// <para class="body">Uses: This is for Linear Gauge which must have the needle set by the gauge and not directly by this object.</para>
		/// </remarks>
		/// <returns>The current value of the target <see cref="ValueMarker"/>.</returns>
		internal double GetCurrentValue()
		{
			return this.PreviousValue;
		} // GetCurrentValueState

		#endregion //Internal Methods
		#region Protected Methods
		/// <summary>
		/// Fires the ValueChanged event.
		/// </summary>
		protected virtual void OnValueChanged()
		{
			// Null when no handler is attached.
			if (this.ValueChanged != null)
				this.ValueChanged(this, EventArgs.Empty);
		} // OnValueChanged

		#endregion //Protected Methods
		#region Public Methods

		#region Event ValueChanged
		/// <summary>
		/// Occurs when a new value is assigned to the target <see cref="ValueMarker"/>.
		/// </summary>
		public event EventHandler ValueChanged;
		#endregion //Event ValueChanged

		/// <summary>
		/// Determines where the current <see cref="ValueMarker"/> should be.
		/// </summary>
		/// <param name="markerValue">
		/// The value from the associated ValueMarker, if it has been set by the user or owning code, or
		/// an interpolated value if not.
		/// </param>
		/// <remarks>
		/// <para class="body">
		/// You will never need to use this method since you are using this class to manage calculating where
		/// the current needle location should be.
		/// </para>
		/// </remarks>
		internal void NewValue(double markerValue)
		{
			// The first value has nothing to ease from, so it is taken as the current position at
			// once and no timer is started.
			if (double.IsNaN(this.PreviousValue))
			{
				this.PreviousValue = markerValue;
				return;
			}

			this.NextValue = markerValue;

			// Only an idle timer gets a new start time. A value that arrives mid-response changes
			// the target but keeps the elapsed time of the cycle already running.
			if (!this.Timer.IsEnabled)
			{
				this.Timer.Start();
				this.TimerStarted = DateTime.Now;
			}
		} // NewValue

		/// <summary>
		/// Feeds a marker's change of value. On the first change there is no previous value yet, so the old
		/// value is fed first to give the response a starting point; otherwise there would be no transition
		/// from it.
		/// </summary>
		internal void NewValue(double oldValue, double newValue)
		{
			if (double.IsNaN(this.PreviousValue))
			{
				this.NewValue(oldValue);
			}
			this.NewValue(newValue);
		} // NewValue

		#endregion //Public Methods

		#endregion // Methods
	} // GaugeMarkerResponse
} // Infragistics.Controls.Charts
