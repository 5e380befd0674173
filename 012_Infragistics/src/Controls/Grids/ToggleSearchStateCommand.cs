namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Provides a command to toggle SearchState in a XamList
    /// </summary>
    /// <remarks>
    /// The specified parameter must be a <see cref="XamList"/>
    /// </remarks>
    public class ToggleSearchStateCommand : XamListCommandBase
    {
        /// <summary>
        /// Executes <see cref="XamListCommandBase"/>'s <see cref="XamListCommandBase.CanExecute(XamList)"/> method.
        /// </summary>
        /// <param name="list">XamList used to determines the SearchState.
        /// If the command does not require data to be passed, this parameter should be set to null.</param>
        /// <returns>True if <see cref="XamList.ToggleSearchState"/> true; otherwise, false.</returns>
        protected override bool CanExecute(XamList list)
        {
            // The current SearchState is not checked, so the command is enabled in either state as
            // long as the list is non-null.
            return (list != null);
        }


        /// <summary>
        /// Defines the method to be called when the command is invoked. Fires <see cref="XamList.ToggleSearchState"/>.
        /// </summary>
        /// <param name="list">Xamlist where the ToggleSearchState function is to be invoked, should not be null.
        /// </param>
        protected override void Execute(XamList list)
        {
            // This null check mirrors CanExecute, because Execute can be invoked without a prior
            // CanExecute call.
            if (list != null)
            {
                list.ToggleSearchState();
            }
        }
    }
}
