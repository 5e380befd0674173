namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// Signs in with a provider and builds addresses of its API for the signed-in user.
    /// </summary>
    public interface IAuthenticationClient
    {
        /// <summary>
        /// Gets or sets the application's registration with the provider; setting it validates it.
        /// </summary>
        ApplicationSettings ApplicationSettings { get; set; }

        /// <summary>
        /// Gets the address of a provider API call authorized for the signed-in user.
        /// </summary>
        string GetAuthorizationQueryString(string baseUri, AuthenticationResult result);
    }
}
