namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// How a node is shown. A node that no layout has visited counts as UIElement.
    /// </summary>
    internal enum TreemapNodeDisplayMode
    {
        /// <summary>
        /// Shown as a <see cref="TreemapNode"/> element.
        /// </summary>
        UIElement = 0,

        /// <summary>
        /// Smaller than the treemap's ItemMinSize: drawn as a rectangle in its parent's bitmap.
        /// </summary>
        Image,

        /// <summary>
        /// Too small to be drawn at all.
        /// </summary>
        TooSmall,

        /// <summary>
        /// Below the levels the treemap's ShowingDepth shows.
        /// </summary>
        TooDeep
    }
}
