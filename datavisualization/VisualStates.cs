using System.Windows;
using System.Windows.Controls;

namespace Infragistics
{
    /// <summary>
    /// Names of the common visual states, and going to the first state a template has.
    /// </summary>
    public static class VisualStates
    {
        public const string StateNormal = "Normal";
        public const string StateMouseOver = "MouseOver";
        public const string StatePressed = "Pressed";
        public const string StateDisabled = "Disabled";

        public const string StateFocused = "Focused";
        public const string StateUnfocused = "Unfocused";

        /// <summary>
        /// Goes to the first of the given states that the control's template defines.
        /// </summary>
        public static void GoToState(Control control, bool useTransitions, params string[] stateNames)
        {
            foreach (string name in stateNames)
            {
                if (VisualStateManager.GoToState(control, name, useTransitions))
                {
                    return;
                }
            }
        }
    }
}
