namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Describes the vertical positioning of a window.
    /// </summary>
    /// <seealso cref="Infragistics.Controls.Interactions.XamWindow.VerticalPosition"/>
    /// <seealso cref="Infragistics.Controls.Interactions.XamWindow.VerticalPositionProperty"/>
    public enum VerticalPosition
    {
        /// <summary>
        /// Positions the object in the center of its parent container.
        /// </summary>
        Center = 0x0,
        /// <summary>
        /// The same as <see cref="Center"/>.
        /// </summary>
        Middle = Center,
        /// <summary>
        /// Positions the object to the top of its parent container.
        /// </summary>
        Top = 0x1,
        /// <summary>
        /// Positions the object to the bottom of its parent container.
        /// </summary>
        Bottom = 0x2
    }
}
