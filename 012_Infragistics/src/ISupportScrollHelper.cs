using System.Windows;

namespace Infragistics
{
    /// <summary>
    /// Provides the information a scroll helper needs from the control it scrolls.
    /// </summary>
    internal interface ISupportScrollHelper
    {
        /// <summary>
        /// Gets the height of the first item.
        /// </summary>
        /// <returns>The height of the first item.</returns>
        double GetFirstItemHeight();

        /// <summary>
        /// Invalidates the scroll layout.
        /// </summary>
        void InvalidateScrollLayout();

        /// <summary>
        /// Gets the total number of items.
        /// </summary>
        /// <returns>The total number of items.</returns>
        int GetTotalItemCount();

        /// <summary>
        /// Gets the scroll mode to use for the specified point.
        /// </summary>
        /// <param name="point">The point at which scrolling starts.</param>
        /// <param name="elementDirectlyOver">The element directly under the point.</param>
        /// <returns>The <see cref="Infragistics.Controls.TouchScrollMode"/> to use.</returns>
        Infragistics.Controls.TouchScrollMode GetScrollModeFromPoint(Point point, UIElement elementDirectlyOver);
    }
}
