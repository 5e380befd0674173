namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Represents the options provided to determine how a list wil search itself and its collections.
    /// </summary>
    public enum SearchCommitTrigger
    {
        /// <summary>
        /// Specifies that a search should be invoked on every key stroke.
        /// </summary>
        OnKeyStroke,

        /// <summary>
        /// Specifies that a search should be invoked on an `Enter` key press.
        /// </summary>
        OnEnterKey
    }
}
