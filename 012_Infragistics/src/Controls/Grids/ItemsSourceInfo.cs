namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Describes the items a <see cref="XamList"/> shows at present.
    /// </summary>
    internal class ItemsSourceInfo
    {
        /// <summary>
        /// Gets/sets whether the items are shown as a list or as the detail of one item.
        /// </summary>
        public LayoutMode LayoutMode { get; set; }
    }
}
