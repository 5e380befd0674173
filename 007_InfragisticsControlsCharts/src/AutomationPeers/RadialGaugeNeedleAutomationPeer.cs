/*
 * Exposes a RadialGaugeNeedle to UI Automation as a writable RangeValue pattern. Bounds and step
 * sizes are read from the needle's RadialGaugeScale on each call. The constructor subscribes to
 * the needle's ValueChanged event. Each change then passes through Needle_ValueChanged to
 * RaiseValueChangedEvent, which raises a RangeValue property change when a client is listening.
 * Value and SetValue work directly in doubles.
 */
using System;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;
using Infragistics.Controls.Gauges;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    public class RadialGaugeNeedleAutomationPeer : FrameworkElementAutomationPeer, IRangeValueProvider
    {
        public RadialGaugeNeedleAutomationPeer(RadialGaugeNeedle needle)
            : base(needle)
        {
            this.Needle = needle;
            this.Needle.ValueChanged += new EventHandler<ValueChangedEventArgs>(Needle_ValueChanged);
        }
        public RadialGaugeNeedle Needle { get; set; }

        #region IRangeValueProvider

        public bool IsReadOnly
        {
            get { return false; }
        }

        public double LargeChange
        {
            // This requires Needle.Scale to be a RadialGaugeScale. With any other scale, the as
            // cast returns null and the property read throws NullReferenceException.
            get 
            {
                RadialGaugeScale scale = this.Needle.Scale as RadialGaugeScale;
                return scale.ActualInterval;
            }
        }

        public double Minimum
        {
            // StartValue and EndValue become Minimum and Maximum, and ActualInterval serves as
            // both step sizes. For example, a dial from 0 to 240 with ActualInterval 20 reports 0,
            // 240, and 20 for both steps.
            get 
            {
                RadialGaugeScale scale = this.Needle.Scale as RadialGaugeScale;
                return scale.StartValue;
            }
        }

        public double Maximum
        {
            get 
            {
                RadialGaugeScale scale = this.Needle.Scale as RadialGaugeScale;
                return scale.EndValue;
            }
        }

        public double SmallChange
        {
            get 
            {
                RadialGaugeScale scale = this.Needle.Scale as RadialGaugeScale;
                return scale.ActualInterval;
            }
        }

        public double Value
        {
            get { return this.Needle.Value; }
        }

        public void SetValue(double value)
        {
            // The needle receives the value unchanged; this peer does no range check.
            this.Needle.Value = value;
        }

        #endregion

        #region AutomationPeer Overrides
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }
        
        protected override string GetClassNameCore()
        {
            return this.Needle.GetType().Name;
        }
        
        protected override string GetNameCore()
        {
            return string.IsNullOrEmpty(this.Needle.Name) ? this.Needle.GetType().Name : this.Needle.Name;
        }
        
        public override object GetPattern(PatternInterface patternInterface)
        {
            // RangeValue is the only pattern this peer returns itself; all others go to the base
            // peer.
            if (patternInterface == PatternInterface.RangeValue)
                return this;

            return base.GetPattern(patternInterface);
        }
        #endregion

        private void Needle_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            this.RaiseValueChangedEvent(e.NewValue);
        }

        private void RaiseValueChangedEvent(double newValue)
        {
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The reported old value is always 0.0, and nothing is raised without a
                // property-change listener.
                this.RaisePropertyChangedEvent(RangeValuePatternIdentifiers.ValueProperty, 0.0, newValue);
            }
        }
    }
}
