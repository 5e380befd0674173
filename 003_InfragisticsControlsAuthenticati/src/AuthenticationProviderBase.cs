namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// The data every authentication provider has.
    /// </summary>
    public abstract class AuthenticationProviderBase : IAuthenticationProvider
    {
        /// <summary>
        /// Gets the name of the authentication provider.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the localized description of the provider.
        /// </summary>
        public string Description { get; protected set; }

        /// <summary>
        /// Gets the provider's logo.
        /// </summary>
        public object Icon { get; protected set; }

        public abstract AuthenticationProviderEnum AuthenticationProviderEnum { get; }

        public abstract IAuthenticationClient AuthenticationClient { get; }
    }
}
