namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// A provider that signs in with OAuth2.
    /// </summary>
    public abstract class OAuth2AuthenticationProviderBase : AuthenticationProviderBase
    {
        /// <summary>
        /// Gets the OAuth2 settings to use for this provider.
        /// </summary>
        public abstract IOAuth2ProviderSettings OAuth2ProviderSettings { get; }

        public override IAuthenticationClient AuthenticationClient
        {
            get { return new OAuth2UIClient(new OAuth2Client(this.OAuth2ProviderSettings)); }
        }
    }
}
