/*
 * Supplies the Google values an OAuth2 client reads: the profile scope joined by spaces, no
 * display mode, token mode Code, and four endpoints resolved through ProviderAddress.Resolve.
 * Validate also requires a client secret, which the Facebook and Live ID settings do not; in Code
 * mode the code from the authorize step is exchanged for a token at RefreshTokenUri.
 */
namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// The Google OAuth2 endpoints, scope and token mode.
    /// </summary>
    internal class OAuth2GoogleProviderSettings : IOAuth2ProviderSettings
    {
        public void Validate(ApplicationSettings applicationSettings)
        {
            Protocol.Validate.NotNull(applicationSettings.ClientId, ApplicationSettings.ClientIdName);
            // Unlike the Facebook and Live ID settings, a missing secret fails validation here.
            Protocol.Validate.NotNull(applicationSettings.ClientSecret, ApplicationSettings.ClientSecretName);
            Protocol.Validate.NotNull(applicationSettings.RedirectUri, ApplicationSettings.RedirectUriName);
            Protocol.Validate.WellFormedUri(applicationSettings.RedirectUri, ApplicationSettings.RedirectUriName);
            Protocol.Validate.ListNotNull(applicationSettings.Scopes, ApplicationSettings.ScopesName);
        }

        public string Scope { get { return "https://www.googleapis.com/auth/userinfo.profile"; } }

        public string ScopeSeparator { get { return " "; } }

        /// <summary>
        /// Null leaves the display parameter off the authorize page.
        /// </summary>
        public string DisplayMode { get { return null; } }

        public OAuthTokenMode OAuthTokenMode { get { return OAuthTokenMode.Code; } }

        public string TokenRequestUri { get { return ProviderAddress.Resolve("https://accounts.google.com/o/oauth2/auth"); } }

        public string AuthorizationCodePageUri { get { return ProviderAddress.Resolve("https://accounts.google.com/o/oauth2/approval"); } }

        /// <summary>
        /// The access token is appended to this address to read the profile, whose id is found
        /// under UserIdKey.
        /// </summary>
        public string DataRequestUrl { get { return ProviderAddress.Resolve("https://www.googleapis.com/oauth2/v1/userinfo?access_token="); } }

        public string RefreshTokenUri { get { return ProviderAddress.Resolve("https://accounts.google.com/o/oauth2/token"); } }

        public string UserIdKey { get { return "id"; } }

        public string AccessTokenQueryStringKey { get { return "access_token"; } }

        /// <summary>
        /// An error about the client, its redirect or its scope, shown anywhere but at the redirect.
        /// </summary>
        public bool IsInvalidApplicationSettingsUri(string url, string redirectUri)
        {
            // The redirect prefix test keeps errors that arrive at the redirect out of this check.
            return !url.StartsWith(redirectUri) && (url.Contains("error=invalid_") || url.Contains("error=unauthorized_client"));
        }
    }
}
