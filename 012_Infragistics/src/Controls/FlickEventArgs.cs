using System;

namespace Infragistics.Controls
{
    /// <summary>
    /// Arguments of a flick: the speed of the touch as it left the screen.
    /// </summary>
    public class FlickEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for a flick with the vertical velocity.
        /// </summary>
        public FlickEventArgs(double yVelocity)
        {
            this.YVelocity = yVelocity;
        }

        /// <summary>Gets the vertical velocity, in pixels per second.</summary>
        public double YVelocity { get; private set; }

        /// <summary>Gets/sets whether a handler acted on the flick.</summary>
        public bool Handled { get; set; }
    }
}
