namespace Infragistics
{
    /// <summary>
    /// A filter over records of one type; the parent of its conditions.
    /// </summary>
    public interface IRecordFilter
    {
        /// <summary>
        /// Gets the type information of the filtered records.
        /// </summary>
        CachedTypedInfo ObjectTypedInfo { get; }
    }
}
