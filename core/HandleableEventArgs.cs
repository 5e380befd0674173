using System;

namespace Infragistics
{
    /// <summary>
    /// Event arguments that a handler can mark as handled.
    /// </summary>
    public class HandleableEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets whether a handler has handled the event.
        /// </summary>
        public bool Handled { get; set; }
    }
}
