using System;

namespace Infragistics
{
    /// <summary>
    /// Arguments of an Animation tick.
    /// </summary>
    public class AnimationEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the eased progress, from 0 to exactly 1 on the last tick.
        /// </summary>
        public double Value { get; internal set; }

        /// <summary>
        /// Gets the change of Value since the previous tick.
        /// </summary>
        public double Difference { get; internal set; }
    }
}
