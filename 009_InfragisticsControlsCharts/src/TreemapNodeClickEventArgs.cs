using System;
using System.Windows.Input;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Provides data for Click and Double Click events on the ListItems for a <see cref="TreemapNode"/>.
    /// </summary>
    public class TreemapNodeClickEventArgs : EventArgs
    {
        /// <summary>
        /// TreemapNode creates these for left button down and up, only on the innermost node under
        /// the pointer.
        /// </summary>
        public TreemapNodeClickEventArgs(TreemapNode node, MouseButtonEventArgs e)
        {
            Node = node;
            MouseEventArgs = e;
        }
        /// <summary>
        /// Gets the treemapNode that raise this event.
        /// </summary>
        public TreemapNode Node { get; private set; }

        /// <summary>
        /// Gets MouseButtonEventArgs for this event.
        /// </summary>
        public MouseButtonEventArgs MouseEventArgs { get; private set; }
    }
}
