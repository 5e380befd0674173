namespace Infragistics
{
    /// <summary>
    /// The comparisons a <see cref="ComparisonCondition"/> can make between a field and its filter value.
    /// </summary>
    public enum ComparisonOperator
    {
        Equals,
        NotEquals,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        StartsWith,
        EndsWith,
        Contains
    }
}
