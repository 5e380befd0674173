namespace Infragistics
{
    /// <summary>
    /// The record of a merged row: it wraps the data object of the row.
    /// </summary>
    public class MergedRowInfo
    {
        /// <summary>
        /// Gets the data object of the row.
        /// </summary>
        public object Data { get; protected internal set; }
    }
}
