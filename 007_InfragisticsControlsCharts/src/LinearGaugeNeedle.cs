using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using Infragistics.Controls.Charts.AutomationPeers;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Infragistics.Controls.Charts.LinearGaugeNeedle
	/// </summary>
    [TemplatePart(Name = TouchTargetElementName, Type = typeof(Grid))]
	public class LinearGaugeNeedle : GaugeNeedleBase, IHaveZIndex
	{
        #region Members

        /// <summary>
        /// Infragistics.Controls.Charts.LinearGaugeNeedle ZIndexProperty
        /// </summary>
        public static readonly DependencyProperty ZIndexProperty =
            DependencyProperty.Register("ZIndex", typeof(int), typeof(LinearGaugeNeedle), new PropertyMetadata(0));

        #endregion // Members

        #region Properties
        #region ZIndex

        /// <summary>
        /// Gets or sets the <see cref="ZIndexProperty"/> value of the LinearGaugeNeedle.
        /// </summary>
        public int ZIndex
        {
            get
            {
                return (int)GetValue(ZIndexProperty);
            }
            set
            {
                SetValue(ZIndexProperty, value);
                
            }
        }
        #endregion // ZIndex
        #endregion // Properties

		#region Constructor

		/// <summary>
		/// Creates an instance of the LinearGaugeNeedle.
		/// </summary>
		public LinearGaugeNeedle() : base()
		{
			
			DefaultStyleKey = typeof(LinearGaugeNeedle);
            // Set in the constructor so Response is never null when values or the scale change.
            this.Response = new GaugeMarkerResponse();

		}
		#endregion // Constructor

		#region OnApplyTemplate
		/// <summary>
		/// Called when the object's visual tree is created or re-created.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

            _touchTarget = GetTemplateChild(TouchTargetElementName) as Grid;
            if (_touchTarget != null)
            {
                _touchTarget.LayoutUpdated += TouchTargetLayoutUpdate;
            }

			// Only the vertical case switches state; horizontal uses the template's default state.
			if (Scale != null && Scale.Orientation == Orientation.Vertical)
			{
				VisualStateManager.GoToState(this, "Vertical", false);
			}
		}
		#endregion // OnApplyTemplate

		#region Methods

		#region UpdatePosition

		internal override void UpdatePosition(GaugeScaleBase gaugeScale)
		{
			UpdatePositionInternal(gaugeScale, this.Value);
		}

		/// <summary>
		/// Takes the value separately so the response can draw an in-between value without changing
		/// Value itself.
		/// </summary>
		private void UpdatePositionInternal(GaugeScaleBase gaugeScale, double value)
        {
			double mapResult = gaugeScale.Map(value);
			// Extents are fractions of the scale breadth; with breadth 200, start 0.1 and end 0.6
			// the needle spans 20 to 120, so it is 100 wide.
			double startPosition = gaugeScale.Breadth * this.StartExtent;
			double endPosition = gaugeScale.Breadth * this.EndExtent;

			if (gaugeScale.Orientation == Orientation.Horizontal)
			{
				Canvas.SetLeft(this, mapResult);
				// On a horizontal scale the needle stands across the scale, measured from the far
				// edge, so the top sits at breadth minus start, 200 - 20 = 180.
				Canvas.SetTop(this, gaugeScale.Breadth - startPosition);
			}
			else
			{
				Canvas.SetLeft(this, startPosition);
				Canvas.SetTop(this, mapResult);
			}

			// Clamped so end extents below start extents give zero width instead of a negative
			// one, which layout would reject.
			this.Width = System.Math.Max(0, endPosition - startPosition);
		}
		#endregion // UpdatePosition

        internal override void Invalidate()
        {
            // if we update visually via Response.CurrentValue, which doesn't alter
            // the actual value of the needle, we don't want to bother updating the position of the
            // needle.  We still need the notification on value changed to have the stepped response
            // continue otherwise there would be no initial transition into the stepped phase
            if (_skipInvalidate)
            {
                return;
            }

            // Only the coordinate along the scale moves here; the across-scale placement from the
            // extents is left as UpdatePositionInternal set it.
            if (Scale != null)
            {
                if (Scale.Orientation == Orientation.Horizontal)
                {
                    Canvas.SetLeft(this, Scale.Map(this.Value));
                }
                else
                {
                    Canvas.SetTop(this, Scale.Map(this.Value));
                }
            }
        }

		#endregion // Methods
		protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new LinearGaugeNeedleAutomationPeer(this);
        }


        #region MinimumTouchTargetSize

        /// <summary>
        /// Identifies the MinimumTouchTargetSize dependency property.
        /// </summary>
        public static readonly DependencyProperty MinimumTouchTargetSizeProperty = DependencyProperty.Register("MinimumTouchTargetSize", typeof(double), typeof(LinearGaugeNeedle), new PropertyMetadata(75d, new PropertyChangedCallback(MinimumTouchTargetSizePropertyChanged)));
        /// <summary>
        /// Gets or sets the minimum size of the touch target for this needle.
        /// </summary>
        public double MinimumTouchTargetSize
        {
            get
            {
                return (double)base.GetValue(LinearGaugeNeedle.MinimumTouchTargetSizeProperty);
            }
            set
            {
                base.SetValue(LinearGaugeNeedle.MinimumTouchTargetSizeProperty, value);
            }
        }
        private static void MinimumTouchTargetSizePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((LinearGaugeNeedle)obj).UpdateTouchTargetSize();
        }
        private void UpdateTouchTargetSize()
        {
            // A minimum of zero turns the enlargement off, and nothing happens before the template
            // part is found.
            if (MinimumTouchTargetSize != 0 && _touchTarget != null)
            {
                // The touch area only grows: a template height of 30 with a minimum of 75 becomes
                // 75, while a height of 90 stays 90.
                _touchTarget.Height = _originalHeight < MinimumTouchTargetSize ? MinimumTouchTargetSize : _originalHeight;
            }
        }
        #endregion


        // TouchTarget
        /// <summary>
        /// Name of the element used to make the thumb easier to touch on mobile platforms.
        /// </summary>
        private const string TouchTargetElementName = "NeedleGrid";
        private Grid _touchTarget;
        private double _originalHeight;

        /// <summary>
        /// Handles only the first layout pass: the height measured then is kept as the template's
        /// own size, and the handler detaches so the enlarged height is never read back as the
        /// original.
        /// </summary>
        private void TouchTargetLayoutUpdate(object sender, EventArgs e)
        {
            _originalHeight = _touchTarget.ActualHeight;
            UpdateTouchTargetSize();
            _touchTarget.LayoutUpdated -= TouchTargetLayoutUpdate;
        }

        #region OnValueChanged

        private bool _skipInvalidate;
        /// <summary>
        /// With Response enabled, base value handling runs while Invalidate is suppressed, so the
        /// needle does not jump to the new value; the response moves it step by step instead.
        /// </summary>
        protected override void OnValueChanged(double oldValue, double newValue)
        {
            if (this.Response.Enabled)
            {
                // Reset right after the call so later direct value changes reposition the needle
                // again.
                _skipInvalidate = true;
                this.OnValueChanged();
                _skipInvalidate = false;

                this.Response.NewValue(oldValue, newValue);
            }
            else
            {
                this.OnValueChanged();
            }
            return;
        }

        #endregion // OnValueChanged

        #region Response
        private GaugeMarkerResponse _Response;

        /// <summary>
        /// Gets or sets the <b>Response</b> associated with this needle.
        /// </summary>
        public virtual GaugeMarkerResponse Response
        {
            get
            {
                return _Response;
            }
            set
            {
                // Detach the response from this needle
                if (_Response != null)
                {
                    this.Response.ValueChanged -= Response_ValueChanged;
                }

                _Response = value;
                if (this.Response != null)
                {
                    // A new response takes over the current scale at once so it can map values
                    // before the next scale change.
                    this.Response.GaugeScaleBase = this.Scale;
                    this.Response.ValueChanged += Response_ValueChanged;
                }
            }
        }

        private void Response_ValueChanged(object sender, EventArgs e)
        {
            // Ignores intermediate values once the response is turned off, or before the needle is
            // attached to a scale.
            if (this.Response.Enabled && Scale != null)
            {
                UpdatePositionInternal(this.Scale, this.Response.GetCurrentValue());
            }
        }

        protected internal override GaugeScaleBase Scale
        {
            get
            {
                return base.Scale;
            }
            internal set
            {
                base.Scale = value;
                // Keeps the response mapping against the same scale as the needle.
                this.Response.GaugeScaleBase = value;
            }
        }
        #endregion //Response
    }
}
