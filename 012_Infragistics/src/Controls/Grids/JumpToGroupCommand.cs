namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// provides a command which allows a <see cref="XamList"/> to navigate to header of a group.
    /// </summary>
    public class JumpToGroupCommand : XamListCommandBase
    {
        /// <summary>
        /// Executes <see cref="JumpToGroupCommand"/>'s <see cref="JumpToGroupCommand.CanExecute(XamList)"/> method.
        /// </summary>
        /// <param name="list">
        /// list on which the <see cref="XamListCommandBase.CommandSource"/> is to be executed.
        /// </param>
        /// <returns></returns>
        protected override bool CanExecute(XamList list)
        {
            // This is a direct cast, so the command source must be a XamListCommandSource or an
            // InvalidCastException is thrown. The list decides whether the name can be jumped to,
            // so bound controls follow its answer.
            return (list != null && list.CanJumpToGroup(((XamListCommandSource)this.CommandSource).JumpToGroupName));
        }

        /// <summary>
        /// Executes <see cref="JumpToGroupCommand"/>'s <see cref="JumpToGroupCommand.Execute(XamList)"/> method.
        /// </summary>
        /// <param name="list">
        /// list on which the <see cref="XamListCommandBase.CommandSource"/> is to be executed.
        /// </param>
        /// <remarks>
        /// The <see cref="XamListCommandBase.CommandSource"/> used to obtain the Group name is expected to be <see cref="XamListCommandSource"/>
        /// </remarks>
        protected override void Execute(XamList list)
        {
            if (list != null)
            {
                // The same cast rule applies here. The group name is re-read at execute time, and
                // CanJumpToGroup is not rechecked.
                list.JumpToGroup(((XamListCommandSource)this.CommandSource).JumpToGroupName);
            }
        }
    }
}
