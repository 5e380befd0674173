using System.Collections.Generic;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// A service listed in the <see cref="XamAccessControlCatalog"/>: a provider and the application's registration
    /// with it.
    /// </summary>
    public class AuthenticationService
    {
        private readonly AuthenticationSettings _authenticationSettings = new AuthenticationSettings { ApplicationSettings = new ApplicationSettings() };

        /// <summary>
        /// Gets or sets the provider to sign in with.
        /// </summary>
        public IAuthenticationProvider ProviderImplementation
        {
            get { return _authenticationSettings.AuthenticationProvider; }
            set { _authenticationSettings.AuthenticationProvider = value; }
        }

        /// <summary>
        /// Gets or sets the built-in provider to sign in with.
        /// </summary>
        public AuthenticationProviderEnum Provider
        {
            get { return _authenticationSettings.AuthenticationProviderEnum; }
            set { _authenticationSettings.AuthenticationProviderEnum = value; }
        }

        public string ClientId
        {
            get { return _authenticationSettings.ApplicationSettings.ClientId; }
            set { _authenticationSettings.ApplicationSettings.ClientId = value; }
        }

        public string RedirectUri
        {
            get { return _authenticationSettings.ApplicationSettings.RedirectUri; }
            set { _authenticationSettings.ApplicationSettings.RedirectUri = value; }
        }

        public string ClientSecret
        {
            get { return _authenticationSettings.ApplicationSettings.ClientSecret; }
            set { _authenticationSettings.ApplicationSettings.ClientSecret = value; }
        }

        public List<string> Scopes
        {
            get { return _authenticationSettings.ApplicationSettings.Scopes; }
            set { _authenticationSettings.ApplicationSettings.Scopes = value; }
        }

        internal AuthenticationSettings AuthenticationSettings
        {
            get { return _authenticationSettings; }
        }
    }
}
