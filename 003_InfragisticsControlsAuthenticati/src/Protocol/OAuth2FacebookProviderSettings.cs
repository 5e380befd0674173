/*
 * Supplies the Facebook values an OAuth2 client reads: a fixed scope, the touch display of the
 * authorize page, token mode Token, and four endpoints, each passed through
 * ProviderAddress.Resolve on every get. Validate asks for a client id and a well-formed redirect
 * URI but no client secret.
 */
namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// The Facebook OAuth2 endpoints, scope and token mode.
    /// </summary>
    internal class OAuth2FacebookProviderSettings : IOAuth2ProviderSettings
    {
        public void Validate(ApplicationSettings applicationSettings)
        {
            // The checks run in order and throw on failure, so the first missing setting is the
            // one reported.
            Protocol.Validate.NotNull(applicationSettings.ClientId, ApplicationSettings.ClientIdName);
            Protocol.Validate.NotNull(applicationSettings.RedirectUri, ApplicationSettings.RedirectUriName);
            // Comes after the null check on the same value, so it never sees a null URI.
            Protocol.Validate.WellFormedUri(applicationSettings.RedirectUri, ApplicationSettings.RedirectUriName);
            Protocol.Validate.ListNotNull(applicationSettings.Scopes, ApplicationSettings.ScopesName);
        }

        public string Scope { get { return "email"; } }

        /// <summary>
        /// Commas join the scope list here, where the Google and Live ID settings use a space.
        /// </summary>
        public string ScopeSeparator { get { return ","; } }

        public string DisplayMode { get { return "touch"; } }

        public OAuthTokenMode OAuthTokenMode { get { return OAuthTokenMode.Token; } }

        public string TokenRequestUri { get { return ProviderAddress.Resolve("https://www.facebook.com/dialog/oauth"); } }

        public string AuthorizationCodePageUri { get { return ProviderAddress.Resolve("https://www.facebook.com/connect/login_success.html"); } }

        public string DataRequestUrl { get { return ProviderAddress.Resolve("https://graph.facebook.com/me?access_token="); } }

        public string RefreshTokenUri { get { return ProviderAddress.Resolve("https://graph.facebook.com/oauth/access_token"); } }

        public string UserIdKey { get { return "id"; } }

        public string AccessTokenQueryStringKey { get { return "access_token"; } }

        /// <summary>
        /// An error about the client, its redirect or its scope, shown anywhere but at the redirect.
        /// </summary>
        public bool IsInvalidApplicationSettingsUri(string url, string redirectUri)
        {
            // A page whose address does not start with the redirect URI but contains
            // error=unauthorized_client gives true; the same error text at the redirect gives
            // false.
            return !url.StartsWith(redirectUri) && (url.Contains("error=invalid_") || url.Contains("error=unauthorized_client"));
        }
    }
}
