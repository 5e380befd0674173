using System;
using System.Windows.Input;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Provides data for mouse wheel events on the ListItems for a <see cref="TreemapNode"/>.
    /// </summary>
    public class TreemapNodeMouseWheelEventArgs : EventArgs
    {
        /// <summary>
        /// Node and MouseEventArgs are set only here, and handlers cannot replace them.
        /// </summary>
        public TreemapNodeMouseWheelEventArgs(TreemapNode node, MouseWheelEventArgs e)
        {
            Node = node;
            MouseEventArgs = e;
        }
        /// <summary>
        /// Gets the treemapNode that raise this event.
        /// </summary>
        public TreemapNode Node { get; private set; }

        /// <summary>
        /// Gets MouseEventArgs for this event.
        /// </summary>
        public MouseWheelEventArgs MouseEventArgs { get; private set; }
    }
}
