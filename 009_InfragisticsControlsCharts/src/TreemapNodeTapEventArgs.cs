using System;
using System.Windows.Input;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Treemap node event args
    /// </summary>
    public class TreemapNodeTapEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TreemapNodeTapEventArgs(TreemapNode node, GestureEventArgs e)
        {
            // Raised from TreemapNode.OnTap only for the innermost node under the tap. e is the
            // original gesture data.
            Node = node;
            GestureEventArgs = e;
        }

        /// <summary>
        /// Treemap node
        /// </summary>
        public TreemapNode Node { get; private set; }

        /// <summary>
        /// Tap gesture event args
        /// </summary>
        public GestureEventArgs GestureEventArgs { get; private set; }
    }

}
