using System;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Enum of layout types for a <see cref="Infragistics.Controls.Grids.XamList"/>.
    /// </summary>
    /// <seealso cref="XamList.ItemLayout"/>
    /// <seealso cref="XamList.LayoutMode"/>
    internal enum LayoutTypes
    {
        /// <summary>
        /// layout created using the custom created <see cref="ListItemControl"/>s
        /// whose <see cref="DataTemplate"/> are set using the properties
        /// <see cref="XamList.DetailItemTemplate"/> and <see cref="XamList.ListItemTemplate"/>.
        /// <seealso cref="XamList.ListItemTemplate"/>
        /// <seealso cref="XamList.DetailItemTemplate"/>
        /// </summary>
        TypeDefined,
        /// <summary>
        /// layout of <see cref="ListItemControl"/>s based on predefined XamList
        /// layouts (see <see cref="XamList.ItemLayout"/>) that automatically
        /// displayed depending on whether the device is in portrait or landscape mode for phones and tablets. PCs use the detailed layout.
        /// </summary>
        /// <seealso cref="Infragistics.Controls.Grids.XamList.ItemLayout"/>
        Automatic
    }
}
