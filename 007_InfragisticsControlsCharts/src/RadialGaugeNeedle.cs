using System;
using System.Windows;
using System.Windows.Automation.Peers;
using Infragistics.Controls.Charts.AutomationPeers;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A needle pointing from the centre of a <see cref="RadialGaugeScale"/> at its value.
	/// </summary>
	public class RadialGaugeNeedle : RadialGaugeScaleElement
	{
		/// <summary>
		/// Creates a new instance of the RadialGaugeNeedle class.
		/// </summary>
		public RadialGaugeNeedle()
		{
			this.DefaultStyleKey = typeof(RadialGaugeNeedle);
			this.Response = new GaugeMarkerResponse();
		}

		#region Properties
		private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			((RadialGaugeNeedle)sender).Invalidate();
		}

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(RadialGaugeNeedle), new PropertyMetadata(0.0, OnValueChanged));
		/// <summary>
		/// Gets or sets the value the needle points at.
		/// </summary>
		public double Value
		{
			get { return (double)this.GetValue(ValueProperty); }
			set { this.SetValue(ValueProperty, value); }
		}
		private static void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			RadialGaugeNeedle needle = (RadialGaugeNeedle)sender;
			// With Response enabled the response turns the needle step by step instead of at once.
			if (needle.Response.Enabled)
			{
				needle.Response.NewValue((double)e.OldValue, (double)e.NewValue);
			}
			else
			{
				needle.Invalidate();
			}
			if (needle.ValueChanged != null)
			{
				needle.ValueChanged(needle, new ValueChangedEventArgs((double)e.NewValue));
			}
		}

		/// <summary>
		/// Occurs when the <see cref="Value"/> of the needle changed.
		/// </summary>
		public event EventHandler<ValueChangedEventArgs> ValueChanged;

		/// <summary>
		/// Identifies the <see cref="StartExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartExtentProperty = DependencyProperty.Register("StartExtent", typeof(double), typeof(RadialGaugeNeedle), new PropertyMetadata(-0.1, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets where the needle starts, as a fraction of the radius from the centre (negative behind it).
		/// </summary>
		public double StartExtent
		{
			get { return (double)this.GetValue(StartExtentProperty); }
			set { this.SetValue(StartExtentProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="EndExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndExtentProperty = DependencyProperty.Register("EndExtent", typeof(double), typeof(RadialGaugeNeedle), new PropertyMetadata(0.8, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets where the needle ends, as a fraction of the radius from the centre.
		/// </summary>
		public double EndExtent
		{
			get { return (double)this.GetValue(EndExtentProperty); }
			set { this.SetValue(EndExtentProperty, value); }
		}

		/// <summary>
		/// Identifies the <see cref="InverseBrushRotation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InverseBrushRotationProperty = DependencyProperty.Register("InverseBrushRotation", typeof(bool), typeof(RadialGaugeNeedle), new PropertyMetadata(false, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets whether the background brush turns against the needle, so that it keeps its direction.
		/// </summary>
		public bool InverseBrushRotation
		{
			get { return (bool)this.GetValue(InverseBrushRotationProperty); }
			set { this.SetValue(InverseBrushRotationProperty, value); }
		}

		private GaugeMarkerResponse _response;
		/// <summary>
		/// Gets or sets the <b>Response</b> that eases the needle toward a new value when it is enabled.
		/// </summary>
		public virtual GaugeMarkerResponse Response
		{
			get { return this._response; }
			set
			{
				if (this._response != null)
				{
					this._response.ValueChanged -= this.Response_ValueChanged;
				}
				this._response = value;
				if (value != null)
				{
					value.RadialGaugeScale = this.Scale;
					value.ValueChanged += this.Response_ValueChanged;
				}
			}
		}
		private void Response_ValueChanged(object sender, EventArgs e)
		{
			if (this.Response.Enabled && this.Scale != null)
			{
				this.Scale.PositionNeedle(this, this.Response.GetCurrentValue());
			}
		}

		/// <summary>
		/// Gets the scale of the needle; the response maps its values against the same scale.
		/// </summary>
		protected internal override RadialGaugeScale Scale
		{
			get { return base.Scale; }
			internal set
			{
				base.Scale = value;
				this.Response.RadialGaugeScale = value;
			}
		}

		#endregion // Properties

		/// <summary>
		/// Places the needle again on its scale, if it has one.
		/// </summary>
		internal void Invalidate()
		{
			if (this.Scale != null)
			{
				this.Scale.PositionNeedle(this);
			}
		}

		/// <summary>
		/// Creates the automation peer of the needle.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new RadialGaugeNeedleAutomationPeer(this);
		}
	}
}
