namespace Infragistics.Controls
{
    /// <summary>
    /// The directions a touch may scroll in.
    /// </summary>
    public enum TouchScrollMode
    {
        /// <summary>The touch does not scroll.</summary>
        None,

        /// <summary>The touch scrolls vertically.</summary>
        Vertical
    }
}
