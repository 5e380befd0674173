namespace Infragistics
{
    /// <summary>
    /// The record of a group row: the value the group stands for.
    /// </summary>
    public class GroupByDataContext
    {
        /// <summary>
        /// Gets the value of the group.
        /// </summary>
        public object Value { get; protected internal set; }
    }
}
