namespace Infragistics
{
    /// <summary>
    /// Indicates that the implementer has a public property indicating that the ArrangeOverride method is invoked.
    /// </summary>
    public interface INotifyArrangeRaised
    {
        /// <summary>
        /// Gets or sets whether the ArrangeOverride method was invoked.
        /// </summary>
        bool ArrangeRaised { get; set; }
    }
}
