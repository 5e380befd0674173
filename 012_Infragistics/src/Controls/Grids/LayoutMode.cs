using System;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Enum of automatic layout modes for a <see cref="Infragistics.Controls.Grids.XamList"/>.
    /// </summary>
    /// <seealso cref="XamList.ItemLayout"/>
    /// <seealso cref="XamList.LayoutType"/>
    internal enum LayoutMode
    {
        /// <summary>
        /// represents a list oriented layout mode.
        /// </summary>
        /// <remarks>
        /// Items are primarily displayed vertically with the ability to scroll.
        /// </remarks>
        List,

        /// <summary>
        /// represents a detail oriented layout mode.
        /// </summary>
        /// <remarks>
        /// Items are primarily displayed in a grid.
        /// </remarks>
        Detail
    }
}
