namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// Describes an OAuth2 provider: its endpoints, scope and token mode.
    /// </summary>
    public interface IOAuth2ProviderSettings
    {
        /// <summary>
        /// Checks that the application settings hold what this provider needs; throws when they do not.
        /// </summary>
        void Validate(ApplicationSettings applicationSettings);

        /// <summary>
        /// Gets the scope always asked for; the application's scopes follow it.
        /// </summary>
        string Scope { get; }

        string ScopeSeparator { get; }

        /// <summary>
        /// Gets the display mode of the authorize page, or null for none.
        /// </summary>
        string DisplayMode { get; }

        OAuthTokenMode OAuthTokenMode { get; }

        /// <summary>
        /// Gets the authorize page.
        /// </summary>
        string TokenRequestUri { get; }

        /// <summary>
        /// Gets the page that shows the authorization code when the redirect is out of band.
        /// </summary>
        string AuthorizationCodePageUri { get; }

        /// <summary>
        /// Gets the address of the user's profile; the access token is appended to it.
        /// </summary>
        string DataRequestUrl { get; }

        /// <summary>
        /// Gets the endpoint that exchanges an authorization code for a token.
        /// </summary>
        string RefreshTokenUri { get; }

        /// <summary>
        /// Gets the key of the user id in the profile.
        /// </summary>
        string UserIdKey { get; }

        /// <summary>
        /// Gets the name of the query parameter that carries the access token to the provider's API.
        /// </summary>
        string AccessTokenQueryStringKey { get; }

        /// <summary>
        /// Tells whether the browser landed on the provider's page for wrong application settings.
        /// </summary>
        bool IsInvalidApplicationSettingsUri(string url, string redirectUri);
    }
}
