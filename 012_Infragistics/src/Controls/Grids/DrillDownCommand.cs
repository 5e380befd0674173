namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Provides a command to perform a <see cref="XamList.DrillDownTo"/> on a <see cref="ListItemControl"/>
    /// </summary>
    /// <remarks>
    /// The specified parameter must be <see cref="ListItemControlCommands.DrillDown"/>
    /// </remarks>
    public class DrillDownCommand : ListItemControlCommandBase
    {
        /// <summary>
        /// Executes <see cref="ListItemControlCommandBase"/>'s <see cref="ListItemControlCommandBase.CanExecute(ListItemControl)"/> method.
        /// </summary>
        /// <param name="itemControl">
        /// If the command does not require data to be passed, this parameter should be set to null.
        /// </param>
        /// <returns></returns>
        protected override bool CanExecute(ListItemControl itemControl)
        {
            // The base class calls this only with a non-null control, so itemControl needs no
            // check here. The item must also have an owning XamList to drill into.
            return itemControl.Item != null && itemControl.Item.Owner != null;
        }

        /// <summary>
        /// Executes <see cref="ListItemControlCommandBase"/>'s <see cref="ListItemControlCommandBase.Execute(ListItemControl)"/> method.
        /// </summary>
        /// <param name="itemControl"></param>
        /// <remarks>
        /// The <see cref="ListItemControlCommandBase.CommandSource"/> used to determine the DrilDownTargetPath is expected to be <see cref="ListItemControlCommandSource"/>
        /// </remarks>
        protected override void Execute(ListItemControl itemControl)
        {
            if (itemControl.Item != null && itemControl.Item.Owner != null)
            {
                XamList xamList = itemControl.Item.Owner;
                // This is a direct cast, so the command source must be a
                // ListItemControlCommandSource or an InvalidCastException is thrown.
                ListItemControlCommandSource listItemControlCommandSource = (ListItemControlCommandSource)this.CommandSource;
                // Null settings and settings without a DrillDownTargetPath both end at the
                // overload below that takes no path.
                var targetPath = listItemControlCommandSource.DrillDownSettings != null ? listItemControlCommandSource.DrillDownSettings.DrillDownTargetPath : null;

                if (targetPath != null)
                {
                    xamList.DrillDownTo(itemControl.Item, targetPath, listItemControlCommandSource.DrillDownSettings);
                    // Returning here keeps the path-less drill-down below from also running.
                    return;
                }

                xamList.DrillDownTo(itemControl.Item, false);
            }
        }
    }
}
