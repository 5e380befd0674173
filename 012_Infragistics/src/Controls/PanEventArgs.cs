using System;
using System.Windows;

namespace Infragistics.Controls
{
    /// <summary>
    /// Arguments of a drag: how far the touch moved since the last one.
    /// </summary>
    public class PanEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for a move by the delta.
        /// </summary>
        public PanEventArgs(Point deltaPoint)
        {
            this.DeltaPoint = deltaPoint;
        }

        /// <summary>Gets the move since the last one.</summary>
        public Point DeltaPoint { get; private set; }

        /// <summary>Gets/sets whether a handler acted on the move.</summary>
        public bool Handled { get; set; }
    }
}
