/*
 * Exposes a XamSegmentedDisplay's Text to UI Automation as a writable Value pattern, with no
 * conversion in either direction. The constructor subscribes to the display's PropertyChanged
 * event. Only changes to the "Text" property go on to RaiseValueChangedEvent, which notifies
 * listening automation clients. The name and class name come from the display, and the name falls
 * back to the type name.
 */
using System.Windows.Automation.Peers;
using System.Windows;
using System.Windows.Automation.Provider;
using System.Windows.Automation;
using System.ComponentModel;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    public class SegmentedDisplayAutomationPeer : FrameworkElementAutomationPeer, IValueProvider
    {
        public SegmentedDisplayAutomationPeer(XamSegmentedDisplay segmentedDisplay)
            : base(segmentedDisplay)
        {
            this.SegmentedDisplay = segmentedDisplay;
            this.SegmentedDisplay.PropertyChanged += new PropertyChangedEventHandler(SegmentedDisplay_PropertyChanged);
        }
        public XamSegmentedDisplay SegmentedDisplay { get; set; }
        
        #region IValueProvider Members
        public bool IsReadOnly
        {
            get { return false; }
        }

        public string Value
        {
            get { return this.SegmentedDisplay.Text; }
        }

        public void SetValue(string value)
        {
            // The client's string is assigned as is, so whatever the display does with Text
            // decides how it is shown.
            this.SegmentedDisplay.Text = value;
        }

        #endregion
        
        #region AutomationPeer Overrides
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }
        
        protected override string GetClassNameCore()
        {
            return this.SegmentedDisplay.GetType().Name;
        }
        
        protected override string GetNameCore()
        {
            return string.IsNullOrEmpty(this.SegmentedDisplay.Name) ? this.SegmentedDisplay.GetType().Name : this.SegmentedDisplay.Name;
        }

        public override object GetPattern(PatternInterface patternInterface)
        {
            // Only the Value pattern is provided by this peer; other requests go to the base
            // element peer.
            if (patternInterface == PatternInterface.Value)
                return this;

            return base.GetPattern(patternInterface);
        }
        #endregion

        private void SegmentedDisplay_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name is compared exactly. Notifications for any other property, or with
            // a null or empty name, are ignored.
            if (e.PropertyName == "Text")
            {
                this.RaiseValueChangedEvent(this.SegmentedDisplay.Text);
            }
        }

        private void RaiseValueChangedEvent(string newValue)
        {
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The old value is always sent as an empty string, not the previous text. The
                // event is raised only when a property-change listener exists.
                this.RaisePropertyChangedEvent(ValuePatternIdentifiers.ValueProperty, "", newValue);
            }
        }
    }
}
