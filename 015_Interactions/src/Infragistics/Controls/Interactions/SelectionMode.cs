namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Description of available rating selection modes.
    /// </summary>
    public enum SelectionMode
    {
        /// <summary>
        /// All items till current value selected.
        /// </summary>
        AllToSelection,
        /// <summary>
        /// Only specific value is selected.
        /// </summary>
        SingleItem
    }
}
