using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;

namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Handles command execution associated with a UI element like <see cref="Button"/>.
    /// </summary>
    public class XamMessageBoxCommand : ICommand
    {
        #region Members

        private readonly Action _execute;

        private readonly Func<bool> _canExecute;

        #endregion //Members

		/// <summary>
		/// Command content property, usually item.
		/// </summary>
		public object Content { get; private set; }

        /// <summary>
        /// Set by XamMessageBox.CommandsSourceChanged. It must be set before a click, because
        /// ButtonClick calls Owner.Close.
        /// </summary>
        internal XamMessageBox Owner { get; set; }

        #region AttachedProperties

        /// <summary>
        /// Identifies the <see cref="Command"/> attached property.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(XamMessageBoxCommand), typeof(XamMessageBoxCommand), new PropertyMetadata(null, CommandChanged));

        /// <summary>
        /// Gets the message box command attached to this object.
        /// </summary>
        /// <param name="obj">Either a button, array, or null value.</param>
        /// <returns>Returns message box command object.</returns>
        public static XamMessageBoxCommand GetCommand(DependencyObject obj)
        {
            return (XamMessageBoxCommand)obj.GetValue(CommandProperty);
        }

        /// <summary>
        /// Sets the message box command attached to this object.
        /// </summary>
        /// <param name="obj">Attached dependency property.</param>
        /// <param name="value">Value of the dependency property.</param>
        public static void SetCommand(DependencyObject obj, XamMessageBoxCommand value)
        {
            obj.SetValue(CommandProperty, value);
        }

        /// <summary>
        /// Require a button control to add a command.
        /// </summary>
        private static void CommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ButtonBase button = d as ButtonBase;

            // Only ButtonBase has the Click event this relies on. Any other target throws
            // ArgumentException.
            if (button == null)
                throw new ArgumentException("The XamMessageBoxCommand.CommandProperty attached property is valid on ButtonBase or derived types only.");

            ICommand command = e.OldValue as ICommand;

            // Click and Unloaded are hooked only when no command was attached before, so replacing
            // one command with another does not add a second handler.
            if (command == null)
            {
                button.Click += new RoutedEventHandler(ButtonClick);

                button.Unloaded += ButtonUnloaded;
            }
        }

        #region Button eventhandlers

        private static void ButtonClick(object sender, RoutedEventArgs e)
        {
            ButtonBase button = sender as ButtonBase;

            // The command is read at click time, so it reflects the latest SetCommand.
            XamMessageBoxCommand command = GetCommand(button);
            if (command == null)
                return;

            // A command that cannot execute is skipped, but the box still closes. Close(false)
            // marks a command close, so SuppressionCallback runs.
            if (command.CanExecute(null))
                command.Execute(null);

            // Close the message box after processing the command
            command.Owner.Close(false);
        }

        private static void ButtonUnloaded(object sender, RoutedEventArgs e)
        {
            var button = sender as ButtonBase;
            // Unhooks both handlers. ButtonLoaded hooks them again when the button is reloaded.
            button.Unloaded -= ButtonUnloaded;
            button.Click -= ButtonClick;
            button.Loaded -= ButtonLoaded;
            button.Loaded += ButtonLoaded;
        }

        private static void ButtonLoaded(object sender, RoutedEventArgs e)
        {
            var button = sender as ButtonBase;
            button.Loaded -= ButtonLoaded;
            button.Click -= ButtonClick;
            button.Click += ButtonClick;
            button.Unloaded -= ButtonUnloaded;
            button.Unloaded += ButtonUnloaded;
        }

        #endregion //Button eventhandlers

        #endregion //AttachedProperties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="XamMessageBoxCommand"/> class
        /// </summary>
        /// <param name="content">
        /// The content.
        /// </param>
        /// <param name="execute">
        /// The action when executing command
        /// </param>
        /// <param name="canExecute">
        /// Indicates whether command can execute
        /// </param>
        public XamMessageBoxCommand(object content, Action execute, Func<bool> canExecute)
        {
            this.Content = content;
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XamMessageBoxCommand"/> class
        /// </summary>
        /// <param name="content">
        /// The command content.
        /// </param>
        /// <param name="execute">
        /// The execution delegat.
        /// </param>
        public XamMessageBoxCommand(object content, Action execute)
        {
            this.Content = content;
            _execute = execute;
            // The two-argument form can always execute.
            _canExecute = () => true;
        }

        #endregion

        #region ICommand Members

        /// <summary>
        /// Returns true if the command can be executed.
        /// </summary>
        /// <param name="parameter">Optional parameter</param>
        /// <returns>
        /// True if the command can be executed
        /// </returns>
        public bool CanExecute(object parameter)
        {
            // The parameter is ignored. ButtonClick passes null.
            return _canExecute();
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">Command parameter.</param>
        /// <remarks>
        /// Method invokes the delegates.
        /// </remarks>
        public void Execute(object parameter)
        {
            // The parameter is ignored.
            _execute();
        }

        #endregion //ICommand Members

        #region INotifySource Members

        // Trigger change notification, to allow for
        // re-evaluation of commanding infrastructure.

		/// <summary>
		/// Occurs when [can execute changed].
		/// </summary>
		public event EventHandler CanExecuteChanged;

        #endregion //INotifySource Members

        #region Methods

        #region ChangeCanExecute

        /// <summary>
        /// Calling this method signals a change in the ability to enter a command.
        /// </summary>
        public void Invalidate()
        {
            // Raises CanExecuteChanged so listeners re-query CanExecute. ButtonClick calls
            // CanExecute on every click regardless.
            if (this.CanExecuteChanged != null)
                this.CanExecuteChanged(this, EventArgs.Empty);
        }

        #endregion //ChangeCanExecute

        #endregion //Methods
    }
}
