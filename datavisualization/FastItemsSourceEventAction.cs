namespace Infragistics
{
    /// <summary>
    /// What happened to a <see cref="FastItemsSource"/>'s items.
    /// </summary>
    public enum FastItemsSourceEventAction
    {
        /// <summary>A property of the item at Position changed.</summary>
        Change,
        /// <summary>Count items were inserted at Position.</summary>
        Insert,
        /// <summary>Count items were removed at Position.</summary>
        Remove,
        /// <summary>Count items were replaced at Position.</summary>
        Replace,
        /// <summary>The items changed as a whole.</summary>
        Reset
    }
}
