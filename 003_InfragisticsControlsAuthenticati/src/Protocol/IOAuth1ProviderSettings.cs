namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// Describes an OAuth1 provider: its endpoints and how its requests are signed.
    /// </summary>
    public interface IOAuth1ProviderSettings
    {
        /// <summary>
        /// Checks that the application settings hold what this provider needs; throws when they do not.
        /// </summary>
        void Validate(ApplicationSettings applicationSettings);

        OAuthSignatureMethod SignatureMethod { get; }

        OAuthSignatureTreatment SignatureTreatment { get; }

        string OAuthVersion { get; }

        /// <summary>
        /// Gets the request-token endpoint.
        /// </summary>
        string TokenRequestUri { get; }

        /// <summary>
        /// Gets the page where the user authorizes the application.
        /// </summary>
        string AuthorizeUri { get; }

        /// <summary>
        /// Gets the access-token endpoint.
        /// </summary>
        string DataRequestUrl { get; }
    }
}
