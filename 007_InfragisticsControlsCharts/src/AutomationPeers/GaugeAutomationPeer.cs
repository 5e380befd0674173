/*
 * Gives any FrameworkElement gauge a UI Automation identity as a Custom control. It adds no value
 * or range pattern of its own.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    public class GaugeAutomationPeer : FrameworkElementAutomationPeer
    {
        public GaugeAutomationPeer(FrameworkElement gauge) : base(gauge)
        {
            Gauge = gauge;
        }
        public FrameworkElement Gauge { get; set; }

        #region AutomationPeer Overrides
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }

        protected override string GetClassNameCore()
        {
            return this.Gauge.GetType().Name;
        }

        protected override string GetNameCore()
        {
            // When Name is null or empty, the runtime type name is used instead, so an unnamed
            // gauge is still announced by its class.
            return string.IsNullOrEmpty(this.Gauge.Name) ? this.Gauge.GetType().Name : this.Gauge.Name;
        }
        #endregion
    }
}
