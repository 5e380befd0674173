using System;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Enum of predefined layouts for a <see cref="ListItemControl"/>.
    /// </summary>
    /// <seealso cref="Infragistics.Controls.Grids.XamList.ItemLayoutProperty"/>
    /// <seealso cref="Infragistics.Controls.Grids.XamList.ItemLayout"/>
    /// <seealso cref="Infragistics.Controls.Grids.ListItemControl"/>
    public enum ItemLayout
    {
        /// <summary>
        /// layout which has a control for displaying the <see cref="XamList.ItemsTitleProperty"/>.
        /// </summary>
        TitleOnly,
        /// <summary>
        /// layout which has a control for displaying the <see cref="XamList.ItemsThumbnailSourceProperty"/>
        /// and a control for displaying the <see cref="XamList.ItemsTitleProperty"/>.
        /// </summary>
        ThumbnailAndTitle,
        /// <summary>
        /// layout which has a control for displaying the <see cref="XamList.ItemsThumbnailSourceProperty"/>
        /// and a control for displaying the <see cref="XamList.ItemsTitleProperty"/> and one for
        /// <see cref="XamList.ItemsDescriptionProperty"/>.
        /// </summary>
        ThumbnailTitleAndDescription,
    }
}
