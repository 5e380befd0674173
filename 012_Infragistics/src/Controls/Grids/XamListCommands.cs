namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// commands for performing on <see cref="XamList"/>.
    /// </summary>
    public enum XamListCommands
    {
        /// <summary>
        /// Clears the search state of a xamList
        /// </summary>
        ClearSearch = 0,

        /// <summary>
        /// result in xamList going back to last Navigation-State-Stack entry (if not empty)
        /// </summary>
        GoBack,

        /// <summary>
        /// toggles xamList SearchState to Idle or Searching
        /// </summary>
        ToggleSearchState,

        /// <summary>
        /// Toggles a <see cref="XamList"/>.<see cref="XamList.FilterState"/> between Unfiltered and Filtered
        /// </summary>
        ToggleFilterState,

        /// <summary>
        /// causes a <see cref="XamList"/> to use the commands <see cref="XamListCommandSource.FilterPreset"/> for filtering.
        /// </summary>
        /// <seealso cref="XamListCommandSource.FilterPreset"/>
        ApplyFilter,

        /// <summary>
        /// causes a <see cref="XamList"/> to navigate to the group header of the specified <see cref="XamListCommandSource.JumpToGroupName"/>.
        /// </summary>
        /// <seealso cref="XamListCommandSource.JumpToGroupName"/>
        JumpToGroup,
    }
}
