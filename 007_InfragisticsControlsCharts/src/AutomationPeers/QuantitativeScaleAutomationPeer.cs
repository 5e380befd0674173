/*
 * Gives a QuantitativeScale a UI Automation identity as a Custom control, named after the scale or
 * its type. It exposes no value or range pattern.
 */
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation;
using Infragistics.Controls.Gauges;

namespace Infragistics.Controls.Charts.AutomationPeers
{
    public class QuantitativeScaleAutomationPeer : FrameworkElementAutomationPeer
    {
        public QuantitativeScaleAutomationPeer(QuantitativeScale scale) : base(scale)  
        {
            this.Scale = scale;
        }
        /// <summary>
        /// The scale is kept private and is used only to supply the name and class name.
        /// </summary>
        private QuantitativeScale Scale { get; set; }

        
        #region AutomationPeer Overrides
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Custom;
        }
        
        protected override string GetClassNameCore()
        {
            return this.Scale.GetType().Name;
        }
        
        protected override string GetNameCore()
        {
            // When the scale's Name is null or empty, the runtime type name is used instead.
            return string.IsNullOrEmpty(this.Scale.Name) ? this.Scale.GetType().Name : this.Scale.Name;
        }
        
        public override object GetPattern(PatternInterface patternInterface)
        {
            // This override adds nothing; every pattern request is answered by the base peer.
            return base.GetPattern(patternInterface);
        }
        #endregion
        

    }
}
