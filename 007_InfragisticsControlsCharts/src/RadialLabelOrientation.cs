namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Represents preffered orientation of the label.
    /// </summary>
    public enum RadialLabelOrientation
    {
        /// <summary>
        /// Aligns label's horizontally.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Rotates label's according to angle.
        /// </summary>
        Angular,

        /// <summary>
        /// Rotates label's in relation to its parent center.
        /// </summary>
        Outward
    }
}
