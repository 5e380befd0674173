namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// base class for commands unique to <see cref="Infragistics.Controls.Grids.ListItemControl"/>
    /// </summary>
    /// <remarks>
    /// This is similar to <see cref="Infragistics.Controls.Grids.XamListCommandBase"/>. If derived types need to know the bindable item, use this pattern to expose a property on the derived type
    /// that does so (cast to desired type):
    /// <example>
    /// public IBindableItem ListItem
    /// {
    ///     get { return this.CommandParameter as IBindableItem; }
    /// }
    /// </example>
    /// </remarks>
    public abstract class ListItemControlCommandBase : Infragistics.CommandBase
    {
        /// <summary>
        /// Executes <see cref="CommandBase"/>'s <see cref="CommandBase.CanExecute"/> and then verifies the <see cref="System.Windows.Input.ICommand"/>
        /// can be executed on the specified <see cref="ListItemControl"/>.
        /// </summary>
        /// <param name="itemControl"></param>
        /// <returns></returns>
        protected abstract bool CanExecute(ListItemControl itemControl);

        /// <summary>
        /// Executes <see cref="CommandBase"/>'s <see cref="CommandBase.Execute"/> and then executes the <see cref="System.Windows.Input.ICommand"/>
        /// on the specified <see cref="ListItemControl"/>.
        /// </summary>
        /// <param name="itemControl"></param>
        protected abstract void Execute(ListItemControl itemControl);

        /// <summary>
        /// Defines the method that determines whether the command can execute in its current state.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this parameter can be set to null.</param>
        /// <returns>True if this command can be executed; otherwise, false.</returns>
        /// <remarks>
        /// If the parameter sent is a <see cref="ListItemControl"/>, this will call <see cref="CanExecute(Infragistics.Controls.Grids.ListItemControl)"/>
        /// with the casted paramater <see cref="ListItemControl"/>.
        /// </remarks>
        public override bool CanExecute(object parameter)
        {
            // Only a ListItemControl reaches the typed overload. Any other parameter, null
            // included, gets CommandBase's own answer.
            ListItemControl objectAsListItemControl = parameter as ListItemControl;
            if (objectAsListItemControl != null)
                return this.CanExecute(objectAsListItemControl);

            return base.CanExecute(parameter);
        }

        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this parameter can be set to null.</param>
        /// <remarks>
        /// If the parameter sent is a <see cref="ListItemControl"/>, this will call <see cref="Execute(ListItemControl)"/>
        /// with the casted paramater <see cref="ListItemControl"/>.
        /// </remarks>
        public override void Execute(object parameter)
        {
            // call CommandBase's execute
            base.Execute(parameter);

            // allow derived types to perform their command
            ListItemControl objectAsListItemControl = parameter as ListItemControl;

            // The three steps below run only for a ListItemControl parameter. Other parameters
            // still pass through base.Execute but leave Handled and SupressNextTap untouched.
            if (objectAsListItemControl != null)
            {
                this.Execute(objectAsListItemControl);
                // Handled is set only after the typed Execute returns. If that call throws,
                // neither Handled nor SupressNextTap is set.
                this.CommandSource.Handled = true;
                // The flag is set on the item whose command just ran, after the source is marked
                // handled.
                objectAsListItemControl.SupressNextTap = true;
            }
        }
    }
}
