using System;
using System.Windows.Input;
using Infragistics.Controls;

namespace Infragistics
{
    /// <summary>
    /// Base class for the commands that a <see cref="Infragistics.Controls.CommandSource"/> resolves. The source
    /// hands itself on through <see cref="CommandSource"/> before it asks the command to run, so a command
    /// can read the settings kept on its source.
    /// </summary>
    public abstract class CommandBase : ICommand
    {
        /// <summary>
        /// Gets/sets the <see cref="Infragistics.Controls.CommandSource"/> that resolved and runs this command.
        /// </summary>
        public CommandSource CommandSource { get; set; }

        /// <summary>
        /// Occurs when changes occur that affect whether the command should execute.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Returns whether the command can run with the given parameter; the base answers true.
        /// </summary>
        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Runs the command; the base does nothing, derived commands do their work after calling it.
        /// </summary>
        public virtual void Execute(object parameter)
        {
        }
    }
}
