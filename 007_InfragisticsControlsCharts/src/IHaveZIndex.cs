namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Interface implemented by elements that have their own Z index.
    /// </summary>
    internal interface IHaveZIndex
    {
        /// <summary>
        /// Indicates element's Z index.
        /// </summary>
        int ZIndex
        {
            // The getter and setter are both required, so implementers must let callers change the
            // Z index as well as read it.
            get;
            set;
        }
    }
}
