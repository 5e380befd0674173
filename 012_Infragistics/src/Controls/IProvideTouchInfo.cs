using System.Windows;

namespace Infragistics.Controls
{
    /// <summary>
    /// Tells a <see cref="TouchHelper"/> whether a touch should scroll.
    /// </summary>
    public interface IProvideTouchInfo
    {
        /// <summary>
        /// Returns how a touch that starts at the point, over the element, scrolls.
        /// </summary>
        TouchScrollMode GetScrollModeFromPoint(Point point, UIElement elementDirectlyOver);
    }
}
