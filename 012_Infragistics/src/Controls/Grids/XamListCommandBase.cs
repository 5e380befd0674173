namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Base class for commands unique to <see cref="Infragistics.Controls.Grids.XamList"/>
    /// </summary>
    /// <remarks>
    /// This is similar to <see cref="Infragistics.Controls.Interactions.XamWindowCommandBase"/>. If derived types need to know the bindable item, use this pattern to expose a property on the derived type
    /// that does so (cast to desired type):
    /// <example>
    /// public ListItemControl ListItem
    /// {
    ///     get { return this.CommandParameter as ListItemControl; }
    /// }
    /// </example>
    /// </remarks>
    public abstract class XamListCommandBase : Infragistics.CommandBase
    {
        /// <summary>
        /// Executes <see cref="CommandBase"/>'s <see cref="CommandBase.CanExecute"/> and then verifies the <see cref="System.Windows.Input.ICommand"/>
        /// can be executed on the specified <see cref="XamList"/>.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        protected abstract bool CanExecute(XamList list);

        /// <summary>
        /// Executes <see cref="CommandBase"/>'s <see cref="CommandBase.Execute"/> and then executes the <see cref="System.Windows.Input.ICommand"/>
        /// on the specified <see cref="XamList"/>.
        /// </summary>
        /// <param name="list"></param>
        protected abstract void Execute(XamList list);

        /// <summary>
        /// Defines the method that determines whether the command can execute in its current state.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this parameter can be set to null.</param>
        /// <returns>True if this command can be executed; otherwise, false.</returns>
        /// <remarks>
        /// If the parameter sent is a <see cref="XamList"/>, this will call <see cref="CanExecute(XamList)"/>
        /// with the casted paramater <see cref="XamList"/>.
        /// </remarks>
        public override bool CanExecute(object parameter)
        {
            // Only a XamList parameter reaches the typed overload. Any other value, null included,
            // gets CommandBase's own answer instead.
            XamList objectAsXamList = parameter as XamList;
            if (objectAsXamList != null)
                return CanExecute(objectAsXamList);

            return base.CanExecute(parameter);
        }

        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this parameter can be set to null.</param>
        /// <remarks>
        /// If the parameter sent is a <see cref="XamList "/>, this will call <see cref="Execute(XamList)"/>
        /// with the casted paramater <see cref="XamList"/>.
        /// </remarks>
        public override void Execute(object parameter)
        {
            // call CommandBase's execute
            base.Execute(parameter);

            // allow derived types to perform their command
            XamList objectAsXamList = parameter as XamList;
            // base.Execute always runs first, even when the parameter is not a XamList. The typed
            // Execute runs only after it, and only for a XamList. Unlike
            // ListItemControlCommandBase, this never marks the command source as handled.
            if (objectAsXamList != null)
                Execute(objectAsXamList);
        }
    }
}
