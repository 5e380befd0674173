namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Describes the shape of the pointer from a <see cref="XamInfoBox"/> to its element.
    /// </summary>
    /// <seealso cref="Infragistics.Controls.Interactions.XamInfoBox.PointerShape"/>
    public enum PointerShape
    {
        /// <summary>
        /// A straight triangle joined to the box.
        /// </summary>
        StraightPointer,
        /// <summary>
        /// A curved pointer joined to the box.
        /// </summary>
        CurlyPointer,
        /// <summary>
        /// A tag-like pointer joined to the box.
        /// </summary>
        TagPointer,
        /// <summary>
        /// A triangle apart from the box.
        /// </summary>
        DisconnectedTrianglePointer,
        /// <summary>
        /// An arrow head apart from the box.
        /// </summary>
        DisconnectedArrowHeadPointer
    }
}
