using System;
using System.Windows;

namespace Infragistics.Controls
{
    /// <summary>
    /// Turns the touches on an element into a start, pans, a flick when the touch leaves the
    /// screen moving, and a completion.
    /// </summary>
    public class TouchHelper : TouchHelperBase
    {
        /// <summary>
        /// Creates a helper that asks the provider whether a touch scrolls.
        /// </summary>
        public TouchHelper(IProvideTouchInfo touchInfo)
            : base(touchInfo)
        {
        }

        /// <summary>Raised when a touch starts.</summary>
        public event EventHandler<TapEventArgs> TouchStarted;

        /// <summary>Raised when the touch moves.</summary>
        public event EventHandler<PanEventArgs> Pan;

        /// <summary>Raised when the touch leaves the screen moving.</summary>
        public event EventHandler<FlickEventArgs> Flick;

        /// <summary>Raised when the touch ends.</summary>
        public event EventHandler<TapEventArgs> TouchCompleted;

        protected override void OnTouchStarted()
        {
            if (this.TouchStarted != null)
                this.TouchStarted(this, new TapEventArgs());
        }

        protected override bool OnPan(Point delta)
        {
            PanEventArgs e = new PanEventArgs(delta);
            if (this.Pan != null)
                this.Pan(this, e);
            return e.Handled;
        }

        /// <summary>
        /// A flick is raised before the completion, so the completion sees the flick's effect.
        /// </summary>
        protected override void OnTouchCompleted(Point velocity, bool inertial)
        {
            if (inertial && this.Flick != null)
                this.Flick(this, new FlickEventArgs(velocity.Y));

            if (this.TouchCompleted != null)
                this.TouchCompleted(this, new TapEventArgs());
        }
    }
}
