namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Describes where a <see cref="XamInfoBox"/> is placed around the element it points to. The first eight values
    /// also number the segments of the box's outline, starting at its left side and going counterclockwise.
    /// </summary>
    /// <seealso cref="Infragistics.Controls.Interactions.XamInfoBox.RelativeToElementPlacement"/>
    public enum Placement
    {
        /// <summary>
        /// Left of the element.
        /// </summary>
        Left = 0,
        /// <summary>
        /// Below the element, to its left.
        /// </summary>
        BottomLeft = 1,
        /// <summary>
        /// Below the element.
        /// </summary>
        Bottom = 2,
        /// <summary>
        /// Below the element, to its right.
        /// </summary>
        BottomRight = 3,
        /// <summary>
        /// Right of the element.
        /// </summary>
        Right = 4,
        /// <summary>
        /// Above the element, to its right.
        /// </summary>
        TopRight = 5,
        /// <summary>
        /// Above the element.
        /// </summary>
        Top = 6,
        /// <summary>
        /// Above the element, to its left.
        /// </summary>
        TopLeft = 7,
        /// <summary>
        /// Centered over the element.
        /// </summary>
        Centered = 8
    }
}
