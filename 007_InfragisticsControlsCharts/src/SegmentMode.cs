namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Represents major ticks shape when <see cref="RadialGaugeMajorTick.Visualization"/> is Custom.
    /// </summary>
    public enum SegmentMode
    {
        /// <summary>
        /// Major ticks drawn in seven-segment shape.
        /// </summary>
        SevenSegment,

        /// <summary>
        /// Major ticks drawn in fourteen-segment shape.
        /// </summary>
        FourteenSegment
    }
}
