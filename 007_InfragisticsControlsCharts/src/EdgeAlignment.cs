namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Represents vertical alignment of elements relatively to each other.
    /// </summary>
    public enum EdgeAlignment
    {
        /// <summary>
        /// Align two elements using outer side as border.
        /// </summary>
        OuterSide,

        /// <summary>
        /// Align two elements using inner side as border.
        /// </summary>
        InnerSide
    }
}
