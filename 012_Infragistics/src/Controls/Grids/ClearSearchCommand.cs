namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Provides a command to clear the search in a XamList
    /// </summary>
    /// <remarks>
    /// The specified parameter must be a <see cref="XamList"/>
    /// </remarks>
    public class ClearSearchCommand : XamListCommandBase
    {
        /// <summary>
        /// Executes <see cref="XamListCommandBase"/>'s <see cref="XamListCommandBase.CanExecute(XamList)"/> method.
        /// </summary>
        /// <param name="list">XamList used to search for and clear filter.
        /// If the command does not require data to be passed, this parameter should be set to null.</param>
        /// <returns>True if <see cref="XamList.ClearSearch"/> can be executed; otherwise, false.</returns>
        protected override bool CanExecute(XamList list)
        {
            // Only null is rejected. The list's search state is not checked, so the command stays
            // enabled whether or not a search is active.
            return (list != null);
        }
        

        /// <summary>
        /// Defines the method to be called when the command is invoked. Fires Xamlist.ClearSearch
        /// </summary>
        /// <param name="list"> XamList where search is to be cleared.
        /// </param>
        protected override void Execute(XamList list)
        {
            // This repeats the CanExecute check because Execute can be reached without CanExecute
            // having been called first.
            if (list != null)
            {
                list.ClearSearch();
            }
        }
    }
}
