using System;

namespace Infragistics
{
    /// <summary>
    /// Describes the type of the objects that a filter runs over.
    /// </summary>
    public class CachedTypedInfo
    {
        /// <summary>
        /// Gets/sets the type of the filtered objects.
        /// </summary>
        public Type CachedType { get; set; }
    }
}
