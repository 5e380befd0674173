namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Stores settings for each XamWindow based on the Name property.
    /// </summary>
    /// <seealso cref="XamWindow.XamWindowStorage"/>
    public interface IXamWindowStorage
    {
        /// <summary>
        /// Accesses the setting of the window based on the window name.
        /// </summary>
        /// <param name="key">Window name.</param>
        /// <returns>Window setting.</returns>
        bool this[string key] { get; set; }
        /// <summary>
        /// Load setting by window name.
        /// </summary>
        /// <param name="key">Window name.</param>
        /// <param name="value">Output setting value.</param>
        /// <returns>True if window exists.</returns>
        bool TryGetValue(string key, out bool value);
    }
}
