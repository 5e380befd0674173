namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// A provider that signs in with OAuth1.
    /// </summary>
    public abstract class OAuth1AuthenticationProviderBase : AuthenticationProviderBase
    {
        /// <summary>
        /// Gets the OAuth1 settings to use for this provider.
        /// </summary>
        public abstract IOAuth1ProviderSettings OAuth1ProviderSettings { get; }

        public override IAuthenticationClient AuthenticationClient
        {
            get { return new OAuth1UIClient(new OAuth1Client(this.OAuth1ProviderSettings)); }
        }
    }
}
