using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Controls.Authentication.Protocol;
using Microsoft.Phone.Controls;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// The sign-in dialog: shows the chosen service's sign-in page in a browser, runs its OAuth flow and reports the
    /// outcome.
    /// </summary>
    [TemplatePart(Name = WebBrowserName, Type = typeof(WebBrowser))]
    [TemplatePart(Name = CancelButtonName, Type = typeof(Button))]
    public class XamAccessControl : Control
    {
        #region Members

        private const string WebBrowserName = "WebBrowser";
        private const string CancelButtonName = "CancelButton";

        private WebBrowser _webBrowser;
        private Button _cancelButton;

        // the client of the sign-in under way, if any
        private IInternalAuthenticationClient _client;

        /// <summary>
        /// Identifies the <see cref="IsOpen"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(XamAccessControl),
                new PropertyMetadata(false, (d, e) => ((XamAccessControl)d).OnIsOpenChanged((bool)e.NewValue)));

        /// <summary>
        /// Identifies the <see cref="AuthenticationService"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AuthenticationServiceProperty =
            DependencyProperty.Register("AuthenticationService", typeof(AuthenticationService), typeof(XamAccessControl), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="AuthenticationCompletedCommand"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AuthenticationCompletedCommandProperty =
            DependencyProperty.Register("AuthenticationCompletedCommand", typeof(ICommand), typeof(XamAccessControl), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="AuthenticationDeniedCommand"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AuthenticationDeniedCommandProperty =
            DependencyProperty.Register("AuthenticationDeniedCommand", typeof(ICommand), typeof(XamAccessControl), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="AuthenticationExceptionCommand"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AuthenticationExceptionCommandProperty =
            DependencyProperty.Register("AuthenticationExceptionCommand", typeof(ICommand), typeof(XamAccessControl), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="AuthenticationDialogCanceledCommand"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AuthenticationDialogCanceledCommandProperty =
            DependencyProperty.Register("AuthenticationDialogCanceledCommand", typeof(ICommand), typeof(XamAccessControl), new PropertyMetadata(null));

        #endregion Members

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="XamAccessControl"/> class.
        /// </summary>
        public XamAccessControl()
        {
            this.DefaultStyleKey = typeof(XamAccessControl);
            this.Visibility = Visibility.Collapsed;
        }

        #endregion Construction

        #region Properties

        /// <summary>
        /// Gets or sets whether the dialog is shown; opening it starts the sign-in with <see cref="AuthenticationService"/>.
        /// </summary>
        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        /// <summary>
        /// Gets or sets the service to sign in with.
        /// </summary>
        public AuthenticationService AuthenticationService
        {
            get { return (AuthenticationService)GetValue(AuthenticationServiceProperty); }
            set { SetValue(AuthenticationServiceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command run with the <see cref="AuthenticationCompletedEventArgs"/> of a completed sign-in.
        /// </summary>
        public ICommand AuthenticationCompletedCommand
        {
            get { return (ICommand)GetValue(AuthenticationCompletedCommandProperty); }
            set { SetValue(AuthenticationCompletedCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command run with the <see cref="AuthenticationDeniedEventArgs"/> of a denied sign-in.
        /// </summary>
        public ICommand AuthenticationDeniedCommand
        {
            get { return (ICommand)GetValue(AuthenticationDeniedCommandProperty); }
            set { SetValue(AuthenticationDeniedCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command run with the <see cref="AuthenticationExceptionEventArgs"/> of a failed sign-in.
        /// </summary>
        public ICommand AuthenticationExceptionCommand
        {
            get { return (ICommand)GetValue(AuthenticationExceptionCommandProperty); }
            set { SetValue(AuthenticationExceptionCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the command run with the <see cref="AuthenticationService"/> when the user cancels the dialog.
        /// </summary>
        public ICommand AuthenticationDialogCanceledCommand
        {
            get { return (ICommand)GetValue(AuthenticationDialogCanceledCommandProperty); }
            set { SetValue(AuthenticationDialogCanceledCommandProperty, value); }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Occurs when the authentication was completed.
        /// </summary>
        public event EventHandler<AuthenticationCompletedEventArgs> AuthenticationCompleted;

        /// <summary>
        /// Occurs when the authentication was denied.
        /// </summary>
        public event EventHandler<AuthenticationDeniedEventArgs> AuthenticationDenied;

        /// <summary>
        /// Occurs when the authentication threw an exception.
        /// </summary>
        public event EventHandler<AuthenticationExceptionEventArgs> AuthenticationException;

        #endregion Events

        #region Methods

        /// <summary>
        /// Called when the template is applied.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _webBrowser = GetTemplateChild(WebBrowserName) as WebBrowser;
            _cancelButton = GetTemplateChild(CancelButtonName) as Button;

            if (_cancelButton != null)
            {
                _cancelButton.Click += OnCancelButtonClick;
            }

            StartAuthentication();
        }

        private void OnIsOpenChanged(bool isOpen)
        {
            this.Visibility = isOpen ? Visibility.Visible : Visibility.Collapsed;

            if (isOpen)
            {
                // Applying the template may start the sign-in already.
                this.ApplyTemplate();
                StartAuthentication();
            }
            else if (_client != null)
            {
                _client.ResetBrowserControl();
                _client = null;
            }
        }

        private void StartAuthentication()
        {
            var service = this.AuthenticationService;
            if (!this.IsOpen || _client != null || _webBrowser == null || service == null)
            {
                return;
            }

            IAuthenticationClient client;
            try
            {
                client = service.AuthenticationSettings.AuthenticationProvider.AuthenticationClient;
                // The provider validates the application settings here.
                client.ApplicationSettings = service.AuthenticationSettings.ApplicationSettings;
            }
            catch (ArgumentException ex)
            {
                this.IsOpen = false;
                OnAuthenticationException(ex);
                return;
            }

            var internalClient = (IInternalAuthenticationClient)client;
            _client = internalClient;
            internalClient.WebBrowser = _webBrowser;
            // Results may arrive on a network thread; they are handled on the UI thread.
            internalClient.Authenticate(result => this.Dispatcher.BeginInvoke(() => OnAuthenticated(internalClient, service, result)));
        }

        private void OnAuthenticated(IInternalAuthenticationClient client, AuthenticationService service, OAuthAuthenticationResult result)
        {
            // A result of a sign-in that was canceled meanwhile is dropped.
            if (client != _client)
            {
                return;
            }
            _client = null;
            this.IsOpen = false;

            if (result.Success)
            {
                var args = new AuthenticationCompletedEventArgs
                {
                    AuthenticationResult = new AuthenticationResult
                    {
                        AuthenticationToken = result.AuthenticationToken,
                        AuthenticationTokenSecret = result.AuthenticationTokenSecret,
                        Expires = result.Expires,
                        UserData = result.UserData,
                        UserId = result.UserId,
                        AuthenticationService = service
                    }
                };
                if (AuthenticationCompleted != null)
                {
                    AuthenticationCompleted(this, args);
                }
                Execute(this.AuthenticationCompletedCommand, args);
            }
            else if (result.Exception != null)
            {
                OnAuthenticationException(result.Exception);
            }
            else
            {
                // OAuth1 reports a refusal as "denied", OAuth2 with the provider's error.
                var args = new AuthenticationDeniedEventArgs
                {
                    AuthenticationDeniedResult = new AuthenticationDeniedResult { Error = result.Error, Description = result.ErrorDescription }
                };
                if (AuthenticationDenied != null)
                {
                    AuthenticationDenied(this, args);
                }
                Execute(this.AuthenticationDeniedCommand, args);
            }
        }

        private void OnAuthenticationException(Exception exception)
        {
            var args = new AuthenticationExceptionEventArgs { Exception = exception };
            if (AuthenticationException != null)
            {
                AuthenticationException(this, args);
            }
            Execute(this.AuthenticationExceptionCommand, args);
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            this.IsOpen = false;
            Execute(this.AuthenticationDialogCanceledCommand, this.AuthenticationService);
        }

        private static void Execute(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }

        #endregion Methods
    }
}
