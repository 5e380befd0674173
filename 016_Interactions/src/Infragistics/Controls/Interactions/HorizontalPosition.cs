namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Describes the horizontal positioning of a window.
    /// </summary>
    /// <seealso cref="Infragistics.Controls.Interactions.XamWindow.HorizontalPosition"/>
    /// <seealso cref="Infragistics.Controls.Interactions.XamWindow.HorizontalPositionProperty"/>
    public enum HorizontalPosition
    {
        /// <summary>
        /// Positions the object in the center of its parent container.
        /// </summary>
        Center = 0x0,
        /// <summary>
        /// Positions the object to the left side of its parent container.
        /// </summary>
        Left = 0x1,
        /// <summary>
        /// Positions the object to the right side of its parent container.
        /// </summary>
        Right = 0x2
    }
}
