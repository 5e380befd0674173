namespace Infragistics
{
    /// <summary>
    /// An item that can be bound to data.
    /// </summary>
    public interface IBindableItem
    {
        /// <summary>
        /// Gets/sets whether the item is bound to data.
        /// </summary>
        bool IsDataBound { get; set; }
    }
}
