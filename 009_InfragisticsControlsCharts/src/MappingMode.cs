namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// How a <see cref="RangeMapper"/> places a value between its data minimum and maximum.
    /// </summary>
    public enum MappingMode
    {
        /// <summary>
        /// In proportion to the value.
        /// </summary>
        Linear,

        /// <summary>
        /// In proportion to the value's logarithm.
        /// </summary>
        Logarithmic
    }
}
