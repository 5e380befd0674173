using System;
using Microsoft.Phone.Controls;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Net.NetworkInformation;

namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// An OAuth2 user interface client: shows the provider's authorize page in the browser and watches where it
    /// leads.
    /// </summary>
    internal class OAuth2UIClient : IAuthenticationClient, IInternalAuthenticationClient
    {
        private readonly OAuth2Client _client;

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuth2UIClient"/> class.
        /// </summary>
        /// <param name="client">The client.</param>
        public OAuth2UIClient(OAuth2Client client)
        {
            _client = client;
        }

        public WebBrowser WebBrowser { get; set; }

        /// <summary>
        /// Gets or sets the application settings.
        /// </summary>
        /// <value>The application settings.</value>
        public ApplicationSettings ApplicationSettings { get { return _client.ApplicationSettings; } set { _client.ApplicationSettings = value; } }

        public void Authenticate(Action<OAuthAuthenticationResult> callback)
        {
            WebBrowser.Navigated += BrowserNavigated;
            WebBrowser.Navigating += BrowserNavigating;
            WebBrowser.NavigationFailed += BrowserNavigationFailed;

            // The result callback is kept in the browser's Tag, as the OAuth1 client does.
            WebBrowser.Tag = callback;
            WebBrowser.Navigate(_client.GetTokenRequestUri());
        }

        public string GetAuthorizationQueryString(string baseUri, AuthenticationResult result)
        {
            return _client.GetAuthorizationQueryString(baseUri, result);
        }

        public void ResetBrowserControl()
        {
            WebBrowser.Navigated -= BrowserNavigated;
            WebBrowser.Navigating -= BrowserNavigating;
            WebBrowser.NavigationFailed -= BrowserNavigationFailed;
            WebBrowser.Tag = null;
            WebBrowser.Visibility = Visibility.Collapsed;
        }

        // reads the callback and resets the browser, which nulls Tag
        private Action<OAuthAuthenticationResult> TakeCallback()
        {
            var callback = (Action<OAuthAuthenticationResult>)WebBrowser.Tag;
            ResetBrowserControl();
            return callback;
        }

        private void BrowserNavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            var callback = TakeCallback();
            callback(new OAuthAuthenticationResult()
            {
                Success = false,
                Exception = NetworkInterface.NetworkInterfaceType == NetworkInterfaceType.None
                    ? new InvalidOperationException(SRAC.GetString("NetworkUnavailable"), e.Exception)
                    : new InvalidOperationException(SRAC.GetString("CouldNotNavigateTo", e.Uri.ToString()), e.Exception)
            });
        }

        private void BrowserNavigated(object sender, NavigationEventArgs e)
        {
            // The browser stays hidden until its first page loads.
            WebBrowser.Visibility = Visibility.Visible;

            // With an out-of-band redirect the provider shows the code (or the error) on its own page; the code is
            // exchanged for a token, and the profile is read with it.
            if (_client.IsOobAuthorizationCodePage(e.Uri.ToString()))
            {
                var callback = TakeCallback();
                _client.GetOobToken(e.Uri.Query, result =>
                {
                    if (result.Success)
                        _client.GetUserData(result, callback);
                    else
                        callback(result);
                });
            }
        }

        private void BrowserNavigating(object sender, NavigatingEventArgs e)
        {
            if (_client.IsRedirectUri(e.Uri))
            {
                // The redirect page is never shown; it carries the token or the error.
                e.Cancel = true;
                _client.GetUserData(e.Uri, TakeCallback());
            }
            else if (_client.IsErrorUri(e.Uri))
            {
                e.Cancel = true;
                var data = e.Uri.GetQueryParameters();
                TakeCallback()(new OAuthAuthenticationResult
                {
                    Success = false,
                    Error = data.GetValue("error", String.Empty),
                    ErrorDescription = data.GetValue("error_description", String.Empty)
                });
            }
        }
    }
}
