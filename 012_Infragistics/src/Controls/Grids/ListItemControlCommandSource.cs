using System.Windows;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// A class which allows you to specify one of the commands
    /// defined in <see cref="ListItemControlCommands"/>.
    /// </summary>
    /// <seealso cref="ListItemControlCommands"/>
    public class ListItemControlCommandSource : CommandSource
    {
        /// <summary>
        /// Gets/Sets the <see cref="ListItemControlCommands"/> value for determining what command this <see cref="CommandSource"/> will perform.
        ///
        /// <p>
        /// Note: If the Command properties are set, the CommandType property is ignored.
        /// </p>
        /// </summary>
        /// <seealso cref="ListItemControlCommands"/>
        /// <seealso cref="CommandSource.Command"/>
        /// <seealso cref="CommandSource.Parameter"/>
        public ListItemControlCommands CommandType
        {
            // This is a plain CLR property, not a dependency property, so it cannot be a binding
            // target. It is read each time ResolveCommand runs.
            get;
            set;
        }

        /// <summary>
        /// Identifies the <see cref="DrillDownSettings"/> dependency property.
        /// </summary>
        /// <seealso cref="DrillDownSettings"/>
        public static readonly DependencyProperty DrillDownSettingsProperty = DependencyProperty.Register("DrillDownSettings", typeof(DrillDownSettings), typeof(ListItemControlCommandSource), new PropertyMetadata(null));

        /// <summary>
        /// specifies an object of type <see cref="DrillDownSettings"/> which determines how a drilldown is to be performed.
        /// </summary>
        /// <seealso cref="XamList.DrillDownTo(IBindableItem, string, DrillDownSettings)"/>
        public DrillDownSettings DrillDownSettings
        {
            // The default is null. With null settings, DrillDownCommand falls back to the
            // drill-down that takes no target path.
            get { return (DrillDownSettings)this.GetValue(DrillDownSettingsProperty); }
            set { this.SetValue(DrillDownSettingsProperty, value); }
        }

        /// <summary>
        /// Resolves this control's command (for <see cref="ListItemControl"/> purposes) to the concrete
        /// implementation.
        /// </summary>
        /// <returns>
        /// Returns the <see cref="ICommand" /> corresponding to the <see cref="ListItemControlCommandSource.CommandType" />.
        /// </returns>
        protected override System.Windows.Input.ICommand ResolveCommand()
        {
            // DrillDown is the only mapped value, and anything else resolves to null. Each resolve
            // creates a new DrillDownCommand, which reads DrillDownSettings from this source when
            // it executes.
            switch (this.CommandType)
            {
                case ListItemControlCommands.DrillDown:
                    return new DrillDownCommand();
            }

            return null;
        }
    }
}
