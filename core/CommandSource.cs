using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace Infragistics.Controls
{
    /// <summary>
    /// Hooks the event named <see cref="EventName"/> of its <see cref="SourceElement"/>; each time the event is
    /// raised it takes <see cref="Command"/>, or else the command that <see cref="ResolveCommand"/> gives, hands
    /// itself on as the command's <see cref="CommandBase.CommandSource"/> and runs it with <see cref="Parameter"/>
    /// (the source element when no parameter is set).
    /// </summary>
    public abstract class CommandSource : DependencyObject
    {
        private object _hookedElement;
        private EventInfo _hookedEvent;
        private Delegate _handler;

        /// <summary>
        /// Gets/sets the name of the <see cref="SourceElement"/>'s event that runs the command.
        /// </summary>
        public string EventName
        {
            get { return (string)this.GetValue(EventNameProperty); }
            set { this.SetValue(EventNameProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="EventName"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register("EventName", typeof(string), typeof(CommandSource), new PropertyMetadata(new PropertyChangedCallback(HookChanged)));

        /// <summary>
        /// Gets/sets the element whose event runs the command.
        /// </summary>
        public DependencyObject SourceElement
        {
            get { return (DependencyObject)this.GetValue(SourceElementProperty); }
            set { this.SetValue(SourceElementProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="SourceElement"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SourceElementProperty = DependencyProperty.Register("SourceElement", typeof(DependencyObject), typeof(CommandSource), new PropertyMetadata(new PropertyChangedCallback(HookChanged)));

        /// <summary>
        /// Gets/sets the parameter handed to the command.
        /// </summary>
        public object Parameter
        {
            get { return this.GetValue(ParameterProperty); }
            set { this.SetValue(ParameterProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="Parameter"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ParameterProperty = DependencyProperty.Register("Parameter", typeof(object), typeof(CommandSource), new PropertyMetadata(null));

        /// <summary>
        /// Gets/sets a command that is run in place of the one <see cref="ResolveCommand"/> gives.
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="Command"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(CommandSource), new PropertyMetadata(null));

        /// <summary>
        /// Gets/sets whether the command that ran last handled the event; cleared before each run.
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// Gets the event arguments of the event that ran the command last.
        /// </summary>
        public EventArgs OriginEventArgs { get; private set; }

        /// <summary>
        /// Returns the command this source stands for, when no <see cref="Command"/> is set.
        /// </summary>
        protected abstract ICommand ResolveCommand();

        private void OnSourceEvent(object sender, EventArgs e)
        {
            ICommand command = this.Command ?? this.ResolveCommand();
            if (command == null)
                return;

            CommandBase commandBase = command as CommandBase;
            if (commandBase != null)
                commandBase.CommandSource = this;

            this.OriginEventArgs = e;
            this.Handled = false;
            object parameter = this.Parameter ?? this.SourceElement;
            if (command.CanExecute(parameter))
                command.Execute(parameter);
        }

        private static void HookChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CommandSource source = (CommandSource)obj;
            if (source._hookedEvent != null)
                source._hookedEvent.RemoveEventHandler(source._hookedElement, source._handler);
            source._hookedEvent = null;

            object element = source.SourceElement;
            if (element == null || string.IsNullOrEmpty(source.EventName))
                return;

            EventInfo eventInfo = element.GetType().GetEvent(source.EventName);
            if (eventInfo == null)
                throw new ArgumentException(source.EventName, "EventName");

            MethodInfo handler = typeof(CommandSource).GetMethod("OnSourceEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            source._handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, source, handler);
            eventInfo.AddEventHandler(element, source._handler);
            source._hookedElement = element;
            source._hookedEvent = eventInfo;
        }
    }
}
