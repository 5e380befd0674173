/*
 * Lets UI Automation clients read and set a FeaturedMeasure's numeric Value as text through the
 * Value pattern. The constructor hooks the measure's ValueChanged event. Each change then passes
 * through Measure_ValueChanged to RaiseValueChangedEvent, which notifies any listening client. The
 * accessible name is the measure's Name, or its runtime type name when Name is null or empty.
 */
using System;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;
using Infragistics.Controls.Gauges;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    public class FeaturedMeasureAutomationPeer : FrameworkElementAutomationPeer, IValueProvider
    {
        public FeaturedMeasureAutomationPeer(FeaturedMeasure measure) : base(measure)  
        {
            this.Measure = measure;
            this.Measure.ValueChanged += new EventHandler<ValueChangedEventArgs>(Measure_ValueChanged);
        }
        public FeaturedMeasure Measure { get; set; }
        
        #region IValueProvider Members
        public bool IsReadOnly
        {
            get { return false; }
        }
        
        public string Value
        {
            get { return Convert.ToString(this.Measure.Value); }
        }
        
        public void SetValue(string value)
        {
            // The text is parsed with the current culture's number format. Unparsable input throws
            // FormatException to the caller, while a null string becomes 0.
            this.Measure.Value = Convert.ToDouble(value);
        }
        #endregion

        #region AutomationPeer Overrides
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }
        
        protected override string GetClassNameCore()
        {
            return this.Measure.GetType().Name;
        }
        
        protected override string GetNameCore()
        {
            return string.IsNullOrEmpty(this.Measure.Name) ? this.Measure.GetType().Name : this.Measure.Name;
        }
        
        public override object GetPattern(PatternInterface patternInterface)
        {
            // The peer answers only for the Value pattern; other patterns are resolved by the base
            // FrameworkElementAutomationPeer.
            if (patternInterface == PatternInterface.Value)
                return this;

            return base.GetPattern(patternInterface);
        }
        #endregion

        private void Measure_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            this.RaiseValueChangedEvent(e.NewValue);
        }

        private void RaiseValueChangedEvent(double newValue)
        {
            // When no automation client listens for property changes, nothing is formatted or
            // raised.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The previous value is reported as a fixed 0, so clients get the new value but
                // not the actual change from the prior one.
                this.RaisePropertyChangedEvent(ValuePatternIdentifiers.ValueProperty, 0.0.ToString(), newValue.ToString());
            }
        }
    }
}
