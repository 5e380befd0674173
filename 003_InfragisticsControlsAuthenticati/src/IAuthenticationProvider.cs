namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// A service a user can sign in with.
    /// </summary>
    public interface IAuthenticationProvider
    {
        string Name { get; }

        string Description { get; }

        object Icon { get; }

        AuthenticationProviderEnum AuthenticationProviderEnum { get; }

        /// <summary>
        /// Gets a new client that signs in with this provider.
        /// </summary>
        IAuthenticationClient AuthenticationClient { get; }
    }
}
