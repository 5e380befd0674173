namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Provides a command to go back in a XamList
    /// </summary>
    /// <remarks>
    /// The specified parameter must be a <see cref="XamList"/>
    /// </remarks>
    public class GoBackCommand : XamListCommandBase
    {
        /// <summary>
        /// Executes <see cref="XamListCommandBase"/>'s <see cref="XamListCommandBase.CanExecute(XamList)"/> method.
        /// </summary>
        /// <param name="list">
        /// If the command does not require data to be passed, this parameter should be set to null.</param>
        /// <returns>True if <see cref="XamList.CanGoBack"/> is true; otherwise, false.</returns>
        protected override bool CanExecute(XamList list)
        {
            // The command is enabled only while the list reports it can go back, so a bound
            // control disables when there is nothing to return to.
            return (list != null && list.CanGoBack());
        }

        
        /// <summary>
        /// Defines the method to be called when the command is invoked. Fires <see cref="XamList.GoBack"/>.
        /// </summary>
        /// <param name="list">Xamlist where the GoBack function is to be invoked, should not be null.
        /// </param>
        protected override void Execute(XamList list)
        {
            // CanGoBack is not rechecked here, so calling Execute directly reaches GoBack for any
            // non-null list.
            if (list != null)
            {
                list.GoBack();
            }
        }
    }
}
