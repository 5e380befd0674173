namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Provides a command to apply a searchfilter to a XamList
    /// </summary>
    public class ApplyFilterCommand : XamListCommandBase
    {
        /// <summary>
        /// Runs <see cref="XamList"/>'s <see cref="XamListCommandBase.CanExecute(XamList)"/> method.
        /// </summary>
        /// <param name="list">
        /// list on which the <see cref="XamListCommandBase.CommandSource"/> is to be executed.
        /// </param>
        /// <returns></returns>
        protected override bool CanExecute(XamList list)
        {
            // The command is enabled for any non-null list, even when the source has no
            // FilterPreset set.
            return (list != null);
        }

        /// <summary>
        /// Executes <see cref="XamListCommandBase"/>'s <see cref="XamListCommandBase.Execute(XamList)"/> method.
        /// </summary>
        /// <param name="list">
        /// list on which the <see cref="XamListCommandBase.CommandSource"/> is to be executed.
        /// </param>
        /// <remarks>
        /// The <see cref="XamListCommandBase.CommandSource"/> used to obtain the <see cref="FilterPreset"/> is expected to be <see cref="XamListCommandSource"/>
        /// </remarks>
        protected override void Execute(XamList list)
        {
            if (list != null)
            {
                // The preset comes from the command source, not from the parameter, which must be
                // the XamList itself. If the source is not a XamListCommandSource, nothing
                // happens.
                XamListCommandSource listCommandSource = this.CommandSource as XamListCommandSource;
                if (listCommandSource != null)
                {
                    list.Filter(listCommandSource.FilterPreset);
                }
            }
        }
    }
}
