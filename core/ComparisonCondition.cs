namespace Infragistics
{
    /// <summary>
    /// A condition that compares a value of the record with <see cref="FilterValue"/> by <see cref="Operator"/>.
    /// </summary>
    public abstract class ComparisonCondition : ComparisonConditionBase
    {
        /// <summary>
        /// Gets/sets the comparison made.
        /// </summary>
        public ComparisonOperator Operator { get; set; }

        /// <summary>
        /// Gets/sets the value compared with.
        /// </summary>
        public object FilterValue { get; set; }

        /// <summary>
        /// Gets/sets whether text is compared case sensitively; null compares ignoring case.
        /// </summary>
        public bool? CaseSensitive { get; set; }
    }
}
