using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Microsoft.Phone.Controls;
using Infragistics;
using System.Windows.Media.Animation;

namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Represents a message to the user that can contain a title, message, and checkbox for user to honor preferences.
    /// </summary>
    public partial class XamMessageBox : ContentControl
    {

        #region Members

        /// <summary>
        /// Only one message box exists at a time. Every Show closes the window held here before
        /// opening a new one, and CurrentMessageBox reads the box from this window's content.
        /// </summary>
        private static XamWindow _window;

        /// <summary>
        /// Checkbox state captured when the box first loads. A back-button close restores it, so
        /// dismissing with back discards any change the user made.
        /// </summary>
        private bool _showAgainOriginalValue;

        #endregion //Members

        #region Properties

        #region Public Properties

        #region Storage

        /// <summary>
        /// Indicates the provider for persisting xamMessageBox suppression.
        /// </summary>
        /// <value>
        /// The provider for persisting xamMessageBox suppression.
        /// </value>
        public static IXamWindowStorage Storage
        {
            // Shared with XamWindow, so setting a store here also changes it for every XamWindow,
            // not only message boxes.
            get { return XamWindow.Storage; }
            set { XamWindow.Storage = value; }
        }

        #endregion //Storage

        #endregion //Public Properties

        #region Private Properties

        /// <summary>
        /// Passed to the window as its suppression key. When null, ForceShowAgain is not copied to
        /// the window.
        /// </summary>
        private string UniqueKey { get; set; }

        private bool ForceShowAgain { get; set; }

        /// <summary>
        /// Called only when a command button closes the box, with true when the checkbox is
        /// unchecked. It is never called for a back-button close.
        /// </summary>
        private Action<bool> SuppressionCallback { get; set; }

        // For BACK APPLICATION KEY support
        protected Action BackButtonAction { get; set; }

        #endregion //Private Properties

        #endregion //Properties

        #region Constructor

        /// <summary>
        /// The constructor is private, so boxes are created only by the static Show and ShowAgain
        /// methods.
        /// </summary>
        private XamMessageBox()
        {
            // Picks the default template keyed on this type. A style passed to Show replaces it
            // afterwards.
            DefaultStyleKey = typeof(XamMessageBox);
        }

        #endregion //Constructor

        #region Methods

        #region Public/Internal Methods

        #region ShowMessageBox

        /// <summary>
        /// Displays a <see cref="XamMessageBox"/> in the current application.
        /// </summary>
        /// 		
        /// <param name="title">
        /// The text that indicates the title of the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="message">
        /// The text that indicates the message in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 
        /// <param name="backButtonAction">
        /// An action to invoke when the user presses the hardware back button.
        /// </param>
        /// 		
        /// <param name="commands">A list of <see cref="System.Windows.Controls.Button"/> items to render in the footer of the <see cref="XamMessageBox"/>.
        /// </param>
        public static void Show(string title, string message, Action backButtonAction, params XamMessageBoxCommand[] commands)
        {
            // Forwards with centred position and no custom style. Every overload ends in the
            // private Show(XamMessageBox, VerticalPosition).
            Show(title, message, backButtonAction, VerticalPosition.Center, null, commands);
        }

        /// <summary>
        /// Displays a <see cref="XamMessageBox"/> in the current application.
        /// </summary>
        /// 		
        /// <param name="title">
        /// The text that indicates the title of the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="message">
        /// The text that indicates the message in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 
        /// <param name="backButtonAction">
        /// An action to invoke when the user presses the hardware back button.
        /// </param>
        /// 
        /// <param name="style">
        /// Optional style argument.
        /// </param>
        /// 		
        /// <param name="commands">A list of <see cref="System.Windows.Controls.Button"/> items to render in the footer of the <see cref="XamMessageBox"/>.
        /// </param>
        public static void Show(string title, string message, Action backButtonAction, Style style,  params XamMessageBoxCommand[] commands)
        {
            Show(title, message, backButtonAction, VerticalPosition.Center, style, commands);
        }

        /// <summary>
        /// Displays a <see cref="XamMessageBox"/> in the current application at the specified height.
        /// </summary>
        /// 		
        /// <param name="title">
        /// The text that indicates the title of the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="message">
        /// The text that indicates the message in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="backButtonAction">
        /// An action to invoke when the user presses the hardware back button.
        /// </param>
        /// 
        /// <param name="commands">A list of <see cref="System.Windows.Controls.Button"/> items to render in the footer of the <see cref="XamMessageBox"/>.
        /// </param>
        /// <param name="verticalPosition">
        /// Vertical position of message box.
        /// </param>
        public static void Show(string title, string message, Action backButtonAction, VerticalPosition verticalPosition, params XamMessageBoxCommand[] commands)
        {
            Show(title, message, backButtonAction, verticalPosition, null, commands);
        }

        /// <summary>
        /// Displays a <see cref="XamMessageBox"/> in the current application at the specified height.
        /// </summary>
        /// 		
        /// <param name="title">
        /// The text that indicates the title of the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="message">
        /// The text that indicates the message in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="backButtonAction">
        /// An action to invoke when the user presses the hardware back button.
        /// </param>
        /// 
        /// <param name="commands">A list of <see cref="System.Windows.Controls.Button"/> items to render in the footer of the <see cref="XamMessageBox"/>.
        /// </param>
        /// <param name="verticalPosition">
        /// Vertical position of message box.
        /// </param>
        /// <param name="style">
        /// Optional style argument.
        /// </param>
        public static void Show(string title, string message, Action backButtonAction, VerticalPosition verticalPosition, Style style, params XamMessageBoxCommand[] commands)
        {
            XamMessageBox messageBox;

            // Needs Application.Current.RootVisual to be a PhoneApplicationFrame; otherwise
            // CurrentApplicationFrame is null and reading ActualWidth throws. The checkbox is
            // collapsed because this form has no key and no callback.
            messageBox = new XamMessageBox()
            {
                Width = CurrentApplicationFrame.ActualWidth, 
                Title = title, 
                Message = message,
                CommandsSource = commands,
                BackButtonAction = backButtonAction,
                ShowAgainVisibility = Visibility.Collapsed
            };

            // Applied after the initializer so a caller style replaces the default. The values set
            // above are local values, and local values win over style setters.
            if (style != null) 
            {
                messageBox.Style = style;
            }

            Show(messageBox, verticalPosition);
        }

        /// <summary>
        /// Displays a <see cref="XamMessageBox"/> in the current application.
        /// </summary>
        /// 
        /// <param name="title">
        /// The text that indicates the title of the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="message">
        /// The text that indicates the message in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="showAgainText">
        /// The text that indicates the text for the Show Again check box in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 			
        /// <param name="uniqueKey">
        /// String key value associated with a provider for persisting xamMessageBox suppression.
        /// If no value is provided, then suppression will not be applied.
        /// </param>
        /// 
        /// <param name="forceShowAgain">
        /// Boolean value to show the message box on app navigation, even if it's been suppressed. Session level only.
        /// </param>
        /// 			
        /// <param name="suppression">
        /// Delegate indicating a user's choice to not see the message box again.
        /// </param>
        /// 
        /// <param name="backButtonAction">
        /// An action to invoke when the user presses the hardware back button.
        /// </param>
        /// 		
        /// <param name="commands">A list of <see cref="System.Windows.Controls.Button"/> items to render in the footer of the <see cref="XamMessageBox"/>.
        /// </param>
        public static void ShowAgain(string title, string message, string showAgainText, bool forceShowAgain, string uniqueKey, Action<bool> suppression, Action backButtonAction, params XamMessageBoxCommand[] commands)
        {
            // Forwards with centred position and no custom style.
            ShowAgain(title, message, showAgainText, forceShowAgain, uniqueKey, suppression, backButtonAction, VerticalPosition.Center, null, commands);
        }

        /// <summary>
        /// Displays a <see cref="XamMessageBox"/> in the current application.
        /// </summary>
        /// 
        /// <param name="title">
        /// The text that indicates the title of the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="message">
        /// The text that indicates the message in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="showAgainText">
        /// The text that indicates the text for the Show Again check box in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 			
        /// <param name="uniqueKey">
        /// String key value associated with a provider for persisting xamMessageBox suppression.
        /// If no value is provided, then suppression will not be applied.
        /// </param>
        /// 
        /// <param name="forceShowAgain">
        /// Boolean value to show the message box on app navigation, even if it's been suppressed. Session level only.
        /// </param>
        /// 			
        /// <param name="suppression">
        /// Delegate indicating a user's choice to not see the message box again.
        /// </param>
        /// 
        /// <param name="backButtonAction">
        /// An action to invoke when the user presses the hardware back button.
        /// </param>
        /// 
        /// <param name="style">
        /// Optional style argument.
        /// </param>
        /// 		
        /// <param name="commands">A list of <see cref="System.Windows.Controls.Button"/> items to render in the footer of the <see cref="XamMessageBox"/>.
        /// </param>
        public static void ShowAgain(string title, string message, string showAgainText, bool forceShowAgain, string uniqueKey, Action<bool> suppression, Action backButtonAction, Style style, params XamMessageBoxCommand[] commands)
        {
            ShowAgain(title, message, showAgainText, forceShowAgain, uniqueKey, suppression, backButtonAction, VerticalPosition.Center, style, commands);
        }

        /// <summary>
        /// Displays a <see cref="XamMessageBox"/> in the current application at the specified height.
        /// </summary>
        /// 
        /// <param name="title">
        /// The text that indicates the title of the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="message">
        /// The text that indicates the message in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="showAgainText">
        /// The text that indicates the text for the Show Again check box in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 			
        /// <param name="uniqueKey">
        /// String key value associated with a provider for persisting xamMessageBox suppression.
        /// If no value is provided, then suppression will not be applied.
        /// </param>
        /// 
        /// <param name="forceShowAgain">
        /// Boolean value to show the message box on app navigation, even if it's been suppressed. Session level only.
        /// </param>
        /// 			
        /// <param name="suppression">
        /// Delegate indicating a user's choice to not see the message box again.
        /// </param>
        /// 
        /// <param name="backButtonAction">
        /// An action to invoke when the user presses the hardware back button.
        /// </param>
        /// 		
        /// <param name="commands">A list of <see cref="System.Windows.Controls.Button"/> items to render in the footer of the <see cref="XamMessageBox"/>.
        /// </param>
        /// <param name="verticalPosition">
        /// Vertical position of message box.
        /// </param>
        public static void ShowAgain(string title, string message, string showAgainText, bool forceShowAgain, string uniqueKey, Action<bool> suppression, Action backButtonAction, VerticalPosition verticalPosition, params XamMessageBoxCommand[] commands)
        {
            ShowAgain(title, message, showAgainText, forceShowAgain, uniqueKey, suppression, backButtonAction, verticalPosition, null, commands);
        }

        /// <summary>
        /// Displays a <see cref="XamMessageBox"/> in the current application at the specified height.
        /// </summary>
        /// 
        /// <param name="title">
        /// The text that indicates the title of the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="message">
        /// The text that indicates the message in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 		
        /// <param name="showAgainText">
        /// The text that indicates the text for the Show Again check box in the <see cref="XamMessageBox"/> to be displayed.
        /// </param>
        /// 			
        /// <param name="uniqueKey">
        /// String key value associated with a provider for persisting xamMessageBox suppression.
        /// If no value is provided, then suppression will not be applied.
        /// </param>
        /// 
        /// <param name="forceShowAgain">
        /// Boolean value to show the message box on app navigation, even if it's been suppressed. Session level only.
        /// </param>
        /// 			
        /// <param name="suppression">
        /// Delegate indicating a user's choice to not see the message box again.
        /// </param>
        /// 
        /// <param name="backButtonAction">
        /// An action to invoke when the user presses the hardware back button.
        /// </param>
        /// 		
        /// <param name="commands">A list of <see cref="System.Windows.Controls.Button"/> items to render in the footer of the <see cref="XamMessageBox"/>.
        /// </param>
        /// <param name="verticalPosition">
        /// Vertical position of message box.
        /// </param>
        /// <param name="style">
        /// Optional style argument.
        /// </param>
        public static void ShowAgain(string title, string message, string showAgainText, bool forceShowAgain, string uniqueKey, Action<bool> suppression, Action backButtonAction, VerticalPosition verticalPosition, Style style, params XamMessageBoxCommand[] commands)
        {
            XamMessageBox messageBox;

            // Unlike plain Show, this keeps the checkbox visible and stores the key, the force
            // flag and the callback for the window and for Close.
            messageBox = new XamMessageBox()
            {
                Width = CurrentApplicationFrame.ActualWidth, 
                Title = title, 
                Message = message,
                CommandsSource = commands,
                BackButtonAction = backButtonAction,
                UniqueKey = uniqueKey,
                ForceShowAgain = forceShowAgain,
                ShowAgainText = showAgainText,
                ShowAgainVisibility = Visibility.Visible,
                SuppressionCallback = suppression,
            };

            if (style != null)
            {
                messageBox.Style = style;
            }

            Show(messageBox, verticalPosition);
        }     

        /// <summary>
        /// Displays an Xam message box.
        /// </summary>
        /// 
        /// <param name="messageBox">
        /// Current message box.
        /// </param>
        /// 		
        /// <param name="verticalPosition">
        /// Vertical position of message box.
        /// </param>
        private static void Show(XamMessageBox messageBox, VerticalPosition verticalPosition)
        {
            // Close an existing message box if opened
            CloseModalWindow();

            // Open a new modal window
            _window = new XamWindow(); 
            // The content must stay a XamMessageBox, because WindowCloseOnBackButton and
            // CurrentMessageBox cast it back without checking.
            _window.Content = messageBox;
            _window.VerticalPosition = verticalPosition;
            _window.IsAppBarHidden = true;
            _window.IsModal = true;
            // The overlay shade follows the box's ModalBrush, so a style that sets ModalBrush also
            // colours the shade.
            _window.SetBinding(XamWindow.ModalBrushProperty, new Binding("ModalBrush") { Source = messageBox });

            _window.IsClosedOnBackButton = true;
            // Detached again in CloseModalWindow, so only the currently open window reaches this
            // static handler.
            _window.CloseOnBackButton += WindowCloseOnBackButton;
			// A null key is passed through as is, and the force flag is copied only when a key
			// exists.
			_window.UniqueKey = messageBox.UniqueKey;

            if (messageBox.UniqueKey != null)
            {
                _window.ForceShowAgain = messageBox.ForceShowAgain;
            }

			// Seed the box from the window first. Applying the TwoWay binding pushes the source
			// value into the window, so without this step the box's default false would overwrite
			// the window's ShowAgain.
			messageBox.ShowAgainOption = _window.ShowAgain;
			_window.SetBinding(XamWindow.ShowAgainProperty, new Binding("ShowAgainOption") { Source = messageBox, Mode = BindingMode.TwoWay });

            // Subscribed before IsOpen so the first Loaded is caught.
            messageBox.Loaded += MessageBoxLoaded;
			_window.IsOpen = true;
        }

        /// <summary>
        /// Loads an Xam message box.
        /// </summary>
        /// 
        /// <param name="sender">
        /// Given sender.
        /// </param>
        /// 		
        /// <param name="e">
        /// Given routed event arg.
        /// </param>
        private static void MessageBoxLoaded(object sender, RoutedEventArgs e)
        {
            var messagebox = (XamMessageBox)sender;
            // Unsubscribes so the value is captured once. A later reload would otherwise overwrite
            // it with a state the user may already have changed.
            messagebox.Loaded -= MessageBoxLoaded;
            // By now ShowAgainOption holds the window's value through the binding set in Show.
            messagebox._showAgainOriginalValue = messagebox.ShowAgainOption;
        }

        /// <summary>
        /// Closes window on back button.
        /// </summary>
        /// 
        /// <param name="sender">
        /// Given sender.
        /// </param>
        /// 		
        /// <param name="e">
        /// Given event arg.
        /// </param>
        private static void WindowCloseOnBackButton(object sender, EventArgs e)
        {
            // The sender is always the window created in Show, whose content is always a
            // XamMessageBox.
            var window = (XamWindow)sender;
            var messageBox = (XamMessageBox)window.Content;

            // A null action means back only closes the box.
            if(messageBox.BackButtonAction != null)
            {
                // Invoke our action upon back button press
                messageBox.BackButtonAction();
            }
            
            // true skips SuppressionCallback, so backing out never reports a suppression choice.
            // Close also clears _window.
            messageBox.Close(true);

            // Restores the state captured at load, undoing any checkbox change made before back
            // was pressed.
            messageBox.ShowAgainOption = messageBox._showAgainOriginalValue;
        }

        #endregion //ShowMessageBox

        #region USER DEFINED

        private static PhoneApplicationFrame CurrentApplicationFrame
        {
            // Null when the root visual is not a PhoneApplicationFrame.
            get { return Application.Current.RootVisual as PhoneApplicationFrame; }
        }

        private static PhoneApplicationPage CurrentApplicationPage
        {
            get { return CurrentApplicationFrame.Content as PhoneApplicationPage; }
        }

		#endregion USER DEFINED

        #endregion //Public/Internal Methods

		#endregion //Methods
	}
}
