namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// commands for performing on <see cref="ListItemControl"/>.
    /// </summary>
    public enum ListItemControlCommands
    {
        /// <summary>
        /// Performs a drilldown on a <see cref="ListItemControl"/>'s backing data to the specified <see cref="XamListCommandSource.CommandParameter"/>
        /// or <see cref="ListItemControlCommandSource.DrillDownSettings"/>'s <see cref="DrillDownSettings.DrillDownTargetPath"/>
        /// returning to the current level and exposing a BackButton when CommandParameter is null.
        /// </summary>
        DrillDown = 0,
    }
}
