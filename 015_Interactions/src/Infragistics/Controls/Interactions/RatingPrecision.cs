namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Specifies the level of precision for a rating value.
    /// </summary>
    public enum RatingPrecision
    {
        /// <summary>
        /// Rating that shows a value with an exact precision. e.g. 1.33333 shows as 1.33333
        /// </summary>
        Exact,
        /// <summary>
        /// Rating that shows a value with increments of 0.5. e.g. 1.33333 shows as 1.5. This is the default value.
        /// </summary>
        Half,
        /// <summary>
        /// Rating that shows a value with increments of 1.0. e.g. 1.33333 shows as 1.0.
        /// </summary>
        Whole
    }
}
