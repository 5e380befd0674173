namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Provides a command to toggle FilterState in a XamList
    /// </summary>
    /// <remarks>
    /// The specified parameter must be a <see cref="XamList"/>
    /// </remarks>
    public class ToggleFilterStateCommand : XamListCommandBase
    {
        /// <summary>
        /// Executes <see cref="XamListCommandBase"/>'s <see cref="XamListCommandBase.CanExecute(XamList)"/> method.
        /// </summary>
        /// <param name="list">XamList whose FilterState is to be toggled.
        /// If the command does not require data to be passed, this parameter should be set to null.</param>
        /// <returns>True if <see cref="XamList.ToggleFilterState"/> can be executed; otherwise, false.</returns>
        protected override bool CanExecute(XamList list)
        {
            // The current FilterState is not checked, so the command is enabled in either state as
            // long as the list is non-null.
            return (list != null);
        }


        /// <summary>
        /// Defines the method to be called when the command is invoked. Fires <see cref="XamList.ToggleFilterState"/>.
        /// </summary>
        /// <param name="list">Xamlist where the ToggleFilterState function is to be invoked, should not be null.
        /// </param>
        protected override void Execute(XamList list)
        {
            // This null check mirrors CanExecute, because Execute can be invoked without a prior
            // CanExecute call.
            if (list != null)
            {
                list.ToggleFilterState();
            }
        }
    }
}
