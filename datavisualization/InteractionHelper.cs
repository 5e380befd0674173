/*
 * Holds a control's pressed, mouse-over and focused flags. Each flag is set or cleared by its
 * On...Base method, which then asks the control to refresh its visual states with transitions. The
 * Allow... checks refuse input while the control is disabled, and the mouse button checks also
 * refuse events already handled. UpdateVisualStateBase maps the flags to CommonStates and
 * FocusStates names, and a refresh reaches the control only if it implements IUpdateVisualState.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics
{
    /// <summary>
    /// Tracks a control's press, mouse-over and focus, decides which input it takes, and moves it to
    /// the matching visual states through its <see cref="IUpdateVisualState"/>.
    /// </summary>
    public sealed class InteractionHelper
    {
        private readonly IUpdateVisualState _updateVisualState;

        public InteractionHelper(Control control)
        {
            this.Control = control;
            // The cast is done once. It is null when the control does not implement
            // IUpdateVisualState, and then flag changes leave its visual states untouched.
            this._updateVisualState = control as IUpdateVisualState;
        }

        /// <summary>
        /// Gets the control whose interaction is tracked.
        /// </summary>
        public Control Control { get; private set; }

        public bool IsFocused { get; private set; }

        public bool IsMouseOver { get; private set; }

        public bool IsPressed { get; private set; }

        public bool AllowMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // A disabled control and an event another handler already marked as handled are both
            // refused. The enter, leave and focus checks look only at IsEnabled.
            return this.Control.IsEnabled && !e.Handled;
        }

        public void OnMouseLeftButtonDownBase()
        {
            this.IsPressed = true;
            this.UpdateVisualState(true);
        }

        public bool AllowMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            return this.Control.IsEnabled && !e.Handled;
        }

        public void OnMouseLeftButtonUpBase()
        {
            this.IsPressed = false;
            this.UpdateVisualState(true);
        }

        public bool AllowMouseEnter(MouseEventArgs e)
        {
            return this.Control.IsEnabled;
        }

        public void OnMouseEnterBase()
        {
            this.IsMouseOver = true;
            this.UpdateVisualState(true);
        }

        public bool AllowMouseLeave(MouseEventArgs e)
        {
            return this.Control.IsEnabled;
        }

        public void OnMouseLeaveBase()
        {
            this.IsMouseOver = false;
            // Leaving also clears IsPressed, so the pressed look ends when the pointer leaves,
            // even if the button is still held down.
            this.IsPressed = false;
            this.UpdateVisualState(true);
        }

        public bool AllowGotFocus(RoutedEventArgs e)
        {
            return this.Control.IsEnabled;
        }

        public void OnGotFocusBase()
        {
            this.IsFocused = true;
            this.UpdateVisualState(true);
        }

        public bool AllowLostFocus(RoutedEventArgs e)
        {
            return this.Control.IsEnabled;
        }

        public void OnLostFocusBase()
        {
            this.IsFocused = false;
            this.UpdateVisualState(true);
        }

        public void OnApplyTemplateBase()
        {
            // No transitions are used here, so a newly applied template shows the current state at
            // once.
            this.UpdateVisualState(false);
        }

        /// <summary>
        /// Goes to CommonStates Disabled, Pressed, MouseOver or Normal, first that holds,
        /// and to FocusStates Focused or Unfocused.
        /// </summary>
        public void UpdateVisualStateBase(bool useTransitions)
        {
            // Disabled is checked first, so a disabled control never shows Pressed or MouseOver
            // even while those flags are still set.
            if (!this.Control.IsEnabled)
            {
                VisualStates.GoToState(this.Control, useTransitions, VisualStates.StateDisabled, VisualStates.StateNormal);
            }
            else if (this.IsPressed)
            {
                VisualStates.GoToState(this.Control, useTransitions, VisualStates.StatePressed, VisualStates.StateMouseOver, VisualStates.StateNormal);
            }
            else if (this.IsMouseOver)
            {
                VisualStates.GoToState(this.Control, useTransitions, VisualStates.StateMouseOver, VisualStates.StateNormal);
            }
            else
            {
                VisualStates.GoToState(this.Control, useTransitions, VisualStates.StateNormal);
            }

            // Focus is shown only while the control is enabled. A disabled control whose IsFocused
            // is still true goes to Unfocused.
            if (this.IsFocused && this.Control.IsEnabled)
            {
                VisualStates.GoToState(this.Control, useTransitions, VisualStates.StateFocused, VisualStates.StateUnfocused);
            }
            else
            {
                VisualStates.GoToState(this.Control, useTransitions, VisualStates.StateUnfocused);
            }
        }

        private void UpdateVisualState(bool useTransitions)
        {
            if (this._updateVisualState != null)
            {
                this._updateVisualState.UpdateVisualState(useTransitions);
            }
        }
    }
}
