using System;
using System.Windows;

namespace Infragistics
{
    /// <summary>
    /// An item whose element the RecyclingManager creates, lends and takes back.
    /// </summary>
    public interface ISupportRecycling
    {
        /// <summary>Gets the type of element the item uses.</summary>
        Type RecyclingElementType { get; }

        /// <summary>Gets the name under which the item's elements are pooled.</summary>
        string RecyclingIdentifier { get; }

        /// <summary>Creates a new element for the item.</summary>
        FrameworkElement CreateInstanceOfRecyclingElement();

        /// <summary>Called after an element was attached to the item.</summary>
        void OnElementAttached(FrameworkElement element);

        /// <summary>Called before the element is released; false keeps it attached.</summary>
        bool OnElementReleasing(FrameworkElement element);

        /// <summary>Called after the element was released.</summary>
        void OnElementReleased(FrameworkElement element);

        /// <summary>Gets or sets the element attached to the item.</summary>
        FrameworkElement AttachedElement { get; set; }

        /// <summary>Gets or sets whether the item must be loaded into its element again.</summary>
        bool IsDirty { get; set; }
    }
}
