namespace Infragistics
{
    /// <summary>
    /// A control whose visual state an <see cref="InteractionHelper"/> updates.
    /// </summary>
    public interface IUpdateVisualState
    {
        /// <summary>
        /// Moves the control to the visual states that match its current condition.
        /// </summary>
        void UpdateVisualState(bool useTransitions);
    }
}
