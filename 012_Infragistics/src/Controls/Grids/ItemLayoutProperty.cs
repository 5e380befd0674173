using System;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Enum of predefined layout properties for a <see cref="ListItemControl"/>.
    /// </summary>
    /// <seealso cref="Infragistics.Controls.Grids.XamList.ItemLayoutProperty"/>
    /// <seealso cref="Infragistics.Controls.Grids.XamList.ItemLayout"/>
    /// <seealso cref="Infragistics.Controls.Grids.ListItemControl"/>
    public enum ItemLayoutProperty
    {
        /// <summary>
        /// identifies the <see cref="XamList.ItemsTitleProperty"/>.
        /// </summary>
        Title,
        /// <summary>
        /// identifies the <see cref="XamList.ItemsDescriptionProperty"/>.
        /// </summary>
        Description,
        /// <summary>
        /// identifies the <see cref="XamList.ItemsThumbnailSourceProperty"/>.
        /// </summary>
        ThumbnailSource,
    }
}
