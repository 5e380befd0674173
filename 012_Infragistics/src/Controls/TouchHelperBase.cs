using System.Windows;
using System.Windows.Input;

namespace Infragistics.Controls
{
    /// <summary>
    /// Attaches a touch helper to an element: the element's manipulation events are handed to the
    /// helper, unless the helper's info provider says a touch does not scroll.
    /// </summary>
    public abstract class TouchHelperBase
    {
        private bool _tracking;

        /// <summary>
        /// Creates a helper that asks the provider whether a touch scrolls.
        /// </summary>
        protected TouchHelperBase(IProvideTouchInfo touchInfo)
        {
            this.TouchInfo = touchInfo;
        }

        /// <summary>
        /// Gets the provider asked whether a touch scrolls.
        /// </summary>
        protected IProvideTouchInfo TouchInfo { get; private set; }

        #region TouchHelper attached property

        /// <summary>
        /// Identifies the TouchHelper attached property.
        /// </summary>
        public static readonly DependencyProperty TouchHelperProperty = DependencyProperty.RegisterAttached("TouchHelper", typeof(TouchHelperBase), typeof(TouchHelperBase), new PropertyMetadata(new PropertyChangedCallback(OnTouchHelperChanged)));

        /// <summary>
        /// Attaches the helper to the element, detaching the one attached before.
        /// </summary>
        public static void SetTouchHelper(UIElement element, TouchHelperBase helper)
        {
            element.SetValue(TouchHelperProperty, helper);
        }

        private static void OnTouchHelperChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (UIElement)d;
            TouchHelperBase oldHelper = e.OldValue as TouchHelperBase;
            TouchHelperBase newHelper = e.NewValue as TouchHelperBase;

            if (oldHelper != null)
            {
                element.ManipulationStarted -= oldHelper.Element_ManipulationStarted;
                element.ManipulationDelta -= oldHelper.Element_ManipulationDelta;
                element.ManipulationCompleted -= oldHelper.Element_ManipulationCompleted;
            }

            if (newHelper != null)
            {
                element.ManipulationStarted += newHelper.Element_ManipulationStarted;
                element.ManipulationDelta += newHelper.Element_ManipulationDelta;
                element.ManipulationCompleted += newHelper.Element_ManipulationCompleted;
            }
        }

        #endregion // TouchHelper attached property

        /// <summary>Called when a touch that scrolls starts.</summary>
        protected abstract void OnTouchStarted();

        /// <summary>Called when the touch moved by the delta; returns whether it was handled.</summary>
        protected abstract bool OnPan(Point delta);

        /// <summary>Called when the touch left the screen with the velocity; inertial tells whether it was flicked.</summary>
        protected abstract void OnTouchCompleted(Point velocity, bool inertial);

        private void Element_ManipulationStarted(object sender, ManipulationStartedEventArgs e)
        {
            this._tracking = this.TouchInfo.GetScrollModeFromPoint(e.ManipulationOrigin, e.OriginalSource as UIElement) != TouchScrollMode.None;

            if (this._tracking)
                this.OnTouchStarted();
        }

        private void Element_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            if (this._tracking && this.OnPan(e.DeltaManipulation.Translation))
                e.Handled = true;
        }

        private void Element_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            if (this._tracking)
            {
                this._tracking = false;
                this.OnTouchCompleted(e.FinalVelocities.LinearVelocity, e.IsInertial);
            }
        }
    }
}
