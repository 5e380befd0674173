using System.Windows;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// A class which allows you to specify one of the commands
    /// defined in <see cref="XamListCommands"/>.
    /// </summary>
    /// <seealso cref="XamListCommands"/>
    public class XamListCommandSource : CommandSource
    {
        /// <summary>
        /// Gets/Sets the <see cref="XamListCommands"/> value for determining what command this <see cref="CommandSource"/> will perform.
        ///
        /// <p>
        /// Note: If the Command properties are set, the CommandType property is ignored.
        /// </p>
        /// </summary>
        /// <seealso cref="XamListCommands"/>
        /// <seealso cref="CommandSource.Command"/>
        /// <seealso cref="CommandSource.Parameter"/>
        public XamListCommands CommandType
        {
            // This is a plain CLR property, not a dependency property, so it cannot be a binding
            // target. It is read each time ResolveCommand runs.
            get;
            set;
        }

        /// <summary>
        /// Identifies the <see cref="FilterPreset"/> dependency property.
        /// </summary>
        /// <seealso cref="FilterPreset"/>
        public static readonly DependencyProperty FilterPresetProperty = DependencyProperty.Register
        ("FilterPreset", typeof(FilterPreset), typeof(XamListCommandSource), new PropertyMetadata(null));

        /// <summary>
        /// specifies the <see cref="FilterPreset"/> to be used with <see cref="CommandType"/> <see cref="XamListCommands.ApplyFilter"/>.
        /// </summary>
        /// <seealso cref="FilterPresetProperty"/>
        public FilterPreset FilterPreset
        {
            // The default is null. ApplyFilterCommand passes this value to XamList.Filter as it
            // is, so a null preset reaches Filter.
            get { return (FilterPreset)this.GetValue(FilterPresetProperty); }
            set { this.SetValue(FilterPresetProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="JumpToGroupName"/> dependency property.
        /// </summary>
        /// <seealso cref="JumpToGroupName"/>
        public static readonly DependencyProperty JumpToGroupNameProperty = DependencyProperty.Register
        ("JumpToGroupName", typeof(string), typeof(XamListCommandSource), new PropertyMetadata(null));

        /// <summary>
        /// gets/sets the group name to use with <see cref="XamListCommands.JumpToGroup"/>.
        /// </summary>
        /// <seealso cref="JumpToGroupNameProperty"/>
        public string JumpToGroupName
        {
            // The default is null. JumpToGroupCommand passes this name unchecked to both
            // CanJumpToGroup and JumpToGroup.
            get { return (string)this.GetValue(JumpToGroupNameProperty); }
            set { this.SetValue(JumpToGroupNameProperty, value); }
        }

        /// <summary>
        /// Resolves this control's command (for <see cref="XamList"/> purposes) to the concrete
        /// implementation.
        /// </summary>
        /// <returns>
        /// Returns the <see cref="ICommand" /> corresponding to <see cref="XamListCommandSource.CommandType" />.
        /// </returns>
        protected override System.Windows.Input.ICommand ResolveCommand()
        {
            // Every resolve creates a new command instance, so commands carry no state of their
            // own. ApplyFilterCommand and JumpToGroupCommand read FilterPreset or JumpToGroupName
            // back from their CommandSource when they run.
            switch (this.CommandType)
            {
                case XamListCommands.ClearSearch:
                    return new ClearSearchCommand();
                case XamListCommands.GoBack:
                    return new GoBackCommand();
                case XamListCommands.ToggleSearchState:
                    return new ToggleSearchStateCommand();
                case XamListCommands.ToggleFilterState:
                    return new ToggleFilterStateCommand();
                case XamListCommands.ApplyFilter:
                    return new ApplyFilterCommand();
                case XamListCommands.JumpToGroup:
                    return new JumpToGroupCommand();
                // Any value outside the listed commands resolves to null, giving no command.
                default:
                    return null;
            }
        }
    }
}
