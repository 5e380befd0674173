namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// The algorithm that lays out the nodes of a <see cref="XamTreemap"/>. The values are the
    /// layout part of the automation peer's view ids.
    /// </summary>
    public enum LayoutType
    {
        /// <summary>
        /// Each level in one band, the direction alternating per level.
        /// </summary>
        SliceAndDice = 0,

        /// <summary>
        /// Rows or columns of cells kept close to square, largest first.
        /// </summary>
        Squarified = 1,

        /// <summary>
        /// Cells in source order, cut into strips along the layout orientation.
        /// </summary>
        Strip = 2
    }
}
