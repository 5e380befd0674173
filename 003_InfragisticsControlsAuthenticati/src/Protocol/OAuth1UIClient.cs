/*
 * Connects OAuth1Client to a WebBrowser so the user can sign in interactively. Authenticate hooks
 * the browser's navigation events, keeps the caller's callback in WebBrowser.Tag and navigates to
 * the authorize URL once the request token arrives. When a navigation targets the redirect URI,
 * the handlers are unhooked and the URI goes to GetUserData. WebBrowser must be set before
 * Authenticate, and ResetBrowserControl runs before the callback on every exit path in this class.
 */
using System;
using Microsoft.Phone.Controls;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Net.NetworkInformation;


namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// An OAuth user interface client.
    /// </summary>
    internal class OAuth1UIClient : IAuthenticationClient, IInternalAuthenticationClient
    {
        private readonly OAuth1Client _client;

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuth1UIClient"/> class.
        /// </summary>
        /// <param name="client">The client.</param>
        public OAuth1UIClient(OAuth1Client client)
        {
            _client = client;
        }

        /// <summary>
        /// Must be assigned before Authenticate; every handler here dereferences it.
        /// </summary>
        public WebBrowser WebBrowser { get; set; }

        /// <summary>
        /// Gets or sets the application settings.
        /// </summary>
        /// <value>The application settings.</value>
        public ApplicationSettings ApplicationSettings { get { return _client.ApplicationSettings; } set { _client.ApplicationSettings = value; } }


        public void Authenticate(Action<OAuthAuthenticationResult> callback)
        {

            // The handlers are attached before any navigation starts, so the redirect cannot be
            // missed.
            WebBrowser.Navigated += BrowserNavigated;
            WebBrowser.Navigating += BrowserNavigating;
            WebBrowser.NavigationFailed += BrowserNavigationFailed;

            // Tag carries the callback to the event handlers, which have no other route to it.
            WebBrowser.Tag = callback;
            
            _client.GetTokenRequestUri(url =>
            {
                // The URL arrives on a web response thread, so navigation is marshalled to the
                // browser's Dispatcher.
                this.WebBrowser.Dispatcher.BeginInvoke(() => WebBrowser.Navigate(new Uri(url)));

            }, ex =>
            {
                // The failure is marshalled as well, because ResetBrowserControl and the caller
                // touch the UI.
                this.WebBrowser.Dispatcher.BeginInvoke(() =>
                {
                    ResetBrowserControl();
                    callback(new OAuthAuthenticationResult
                    {
                        Success = false,
                        Exception = ex
                    });
                });
            });
        }

        public string GetAuthorizationQueryString(string baseUri, AuthenticationResult result)
        {
            return _client.GetOAuthUriQueryString(baseUri, result);
        }

        public void ResetBrowserControl()
        {
            // Undoes every subscription made in Authenticate and hides the browser, so a later
            // Authenticate starts clean.
            WebBrowser.Navigated -= BrowserNavigated;
            WebBrowser.Navigating -= BrowserNavigating;
            WebBrowser.NavigationFailed -= BrowserNavigationFailed;
            WebBrowser.Tag = null;
            WebBrowser.Visibility = Visibility.Collapsed;
        }

        private void BrowserNavigationFailed(object sender, NavigationFailedEventArgs e)
        {          
            // The callback is read before ResetBrowserControl, because that call clears Tag.
            var callback = (Action<OAuthAuthenticationResult>)WebBrowser.Tag;
            ResetBrowserControl(); 

            if (NetworkInterface.NetworkInterfaceType == NetworkInterfaceType.None)
            {
                
                callback(new OAuthAuthenticationResult()
                {
                    Success = false,
                    Exception = new InvalidOperationException(SRAC.GetString("NetworkUnavailable"), e.Exception)
                });
            }
            else
            {
                callback(new OAuthAuthenticationResult()
                {
                    Success = false,
                    Exception =
                        new InvalidOperationException(SRAC.GetString("CouldNotNavigateTo", e.Uri.ToString()), e.Exception)
                });
            }
        }

        private void BrowserNavigated(object sender, NavigationEventArgs e)
        {
             // The browser becomes visible only after its first page has loaded.
             WebBrowser.Visibility = Visibility.Visible;
        }

        private void BrowserNavigating(object sender, NavigatingEventArgs e)
        {
            
            

            // Every navigation is checked, and non-redirect pages are left alone.
            if (_client.IsRedirectUri(e.Uri))
            {
                var callback = (Action<OAuthAuthenticationResult>)WebBrowser.Tag;
                ResetBrowserControl();
               
                // When a verifier is present, the result reaches callback from the web response
                // callback, not through the Dispatcher.
                _client.GetUserData(e.Uri, callback);

            }
        }
    }
}
