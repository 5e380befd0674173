/*
 * Exposes a QualitativeRange to UI Automation as a writable RangeValue pattern. Its bounds come
 * from the range's QuantitativeScale Minimum and Maximum, and both step sizes come from the
 * scale's Interval. The constructor subscribes to the range's ValueChanged event. Each change runs
 * through Range_ValueChanged to RaiseValueChangedEvent, which notifies listening automation
 * clients. Values are exchanged as doubles, so no parsing is involved.
 */
using System;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;
using Infragistics.Controls.Gauges;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    public class QualitativeRangeAutomationPeer : FrameworkElementAutomationPeer, IRangeValueProvider
    {
        public QualitativeRangeAutomationPeer(QualitativeRange range) : base(range)  
        {
            this.Range = range;
            this.Range.ValueChanged += new EventHandler<ValueChangedEventArgs>(Range_ValueChanged);
        }
        public QualitativeRange Range { get; set; }
        
        #region IRangeValueProvider Members
        public bool IsReadOnly
        {
            get { return false; }
        }

        public double LargeChange
        {
            // Range.Scale must be a QuantitativeScale. If it is not, the as cast gives null and
            // the property read throws NullReferenceException.
            get 
            {
                QuantitativeScale scale = this.Range.Scale as QuantitativeScale;
                // Both SmallChange and LargeChange return the same Interval. On a scale from 0 to
                // 50 with Interval 5, for example, a client steps by 5 either way.
                return scale.Interval;
            }
        }

        public double Minimum
        {
            get 
            {
                QuantitativeScale scale = this.Range.Scale as QuantitativeScale;
                return scale.Minimum;
            }
        }

        public double Maximum
        {
            get 
            {
                QuantitativeScale scale = this.Range.Scale as QuantitativeScale;
                return scale.Maximum;
            }
        }

        public double SmallChange
        {
            get 
            {
                QuantitativeScale scale = this.Range.Scale as QuantitativeScale;
                return scale.Interval;
            }
        }

        public double Value
        {
            get { return this.Range.Value;}
        }

        public void SetValue(double value)
        {
            // The value is stored as given, with no clamping against Minimum or Maximum in this
            // peer.
            this.Range.Value = value;
        }

        #endregion
        #region AutomationPeer Overrides
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }
        
        protected override string GetClassNameCore()
        {
            return this.Range.GetType().Name;
        }
        
        protected override string GetNameCore()
        {
            return string.IsNullOrEmpty(this.Range.Name) ? this.Range.GetType().Name : this.Range.Name;
        }
        
        public override object GetPattern(PatternInterface patternInterface)
        {
            // This peer serves only the RangeValue pattern and defers all other requests to the
            // base peer.
            if (patternInterface == PatternInterface.RangeValue)
                return this;

            return base.GetPattern(patternInterface);
        }
        #endregion

        private void Range_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            this.RaiseValueChangedEvent(e.NewValue);
        }

        private void RaiseValueChangedEvent(double newValue)
        {
            // The old value is always passed as 0.0, not the range's prior value. No event is
            // raised when nobody listens.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                this.RaisePropertyChangedEvent(RangeValuePatternIdentifiers.ValueProperty, 0.0, newValue);
            }
        }
    }
}
