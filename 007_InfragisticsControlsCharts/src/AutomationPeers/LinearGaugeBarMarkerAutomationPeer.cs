/*
 * Lets UI Automation clients read and set a LinearGaugeBarMarker's numeric Value as text through
 * the Value pattern. The constructor subscribes to the marker's ValueChanged event. Each change
 * goes through Measure_ValueChanged to RaiseValueChangedEvent, which tells any listening client.
 * The name and class name are taken from the marker, and the name falls back to the type name.
 */
using System;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;
using Infragistics.Controls.Gauges;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    public class LinearGaugeBarMarkerAutomationPeer : FrameworkElementAutomationPeer, IValueProvider
    {
        public LinearGaugeBarMarkerAutomationPeer(LinearGaugeBarMarker barMarker)
            : base(barMarker)
        {
            this.BarMarker = barMarker;
            this.BarMarker.ValueChanged += new EventHandler<ValueChangedEventArgs>(Measure_ValueChanged);
        }
        public LinearGaugeBarMarker BarMarker { get; set; }

        #region IValueProvider Members
        public bool IsReadOnly
        {
            get { return false; }
        }

        public string Value
        {
            get { return Convert.ToString(this.BarMarker.Value); }
        }

        public void SetValue(string value)
        {
            this.BarMarker.Value = Convert.ToDouble(value);
        }
        #endregion

        #region AutomationPeer Overrides
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }
        
        protected override string GetClassNameCore()
        {
            return this.BarMarker.GetType().Name;
        }
        
        protected override string GetNameCore()
        {
            return string.IsNullOrEmpty(this.BarMarker.Name) ? this.BarMarker.GetType().Name : this.BarMarker.Name;
        }
        
        public override object GetPattern(PatternInterface patternInterface)
        {
            // Value is the only pattern this peer supplies itself; every other request goes to the
            // base peer.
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
            // The listener check avoids building strings and raising events when no automation
            // client is attached.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The old value is always reported as 0 as text; the new value is formatted with
                // the current culture.
                this.RaisePropertyChangedEvent(ValuePatternIdentifiers.ValueProperty, 0.0.ToString(), newValue.ToString());
            }
        }
    }
}
