using System;

namespace Infragistics
{
    /// <summary>
    /// Arguments of a request for a new data object; a handler sets NewObject and Handled.
    /// </summary>
    public class HandleableObjectGenerationEventArgs : HandleableEventArgs
    {
        /// <summary>
        /// Gets or sets the object a handler supplies.
        /// </summary>
        public object NewObject { get; set; }

        /// <summary>
        /// Gets the type of the object requested.
        /// </summary>
        public Type ObjectType { get; set; }
    }
}
