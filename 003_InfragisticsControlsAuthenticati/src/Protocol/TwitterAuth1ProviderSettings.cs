/*
 * Supplies the Twitter OAuth1 settings: the checks on the application settings, HMAC-SHA1 signing,
 * OAuth version 1.0 and three endpoint addresses.
 */
namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// The Twitter OAuth1 endpoints.
    /// </summary>
    internal class TwitterAuth1ProviderSettings : IOAuth1ProviderSettings
    {
        public void Validate(ApplicationSettings applicationSettings)
        {
            Protocol.Validate.NotNull(applicationSettings.ClientId, ApplicationSettings.ClientIdName);
            Protocol.Validate.NotNull(applicationSettings.ClientSecret, ApplicationSettings.ClientSecretName);
            Protocol.Validate.NotNull(applicationSettings.RedirectUri, ApplicationSettings.RedirectUriName);
            Protocol.Validate.WellFormedUri(applicationSettings.RedirectUri, ApplicationSettings.RedirectUriName);
        }

        /// <summary>
        /// GetSignature turns this into Base64 of an HMAC-SHA1 over the UTF-8 signature base, and
        /// ToRequestValue names it "HMAC-SHA1".
        /// </summary>
        public OAuthSignatureMethod SignatureMethod { get { return OAuthSignatureMethod.HmacSha1; } }

        public OAuthSignatureTreatment SignatureTreatment { get { return OAuthSignatureTreatment.Escaped; } }

        public string OAuthVersion { get { return "1.0"; } }

        /// <summary>
        /// Each getter calls Resolve again, reading the environment variable on every access. With
        /// the variable set to "S/", the trailing slash is trimmed and this becomes
        /// "S/api.twitter.com/oauth/request_token".
        /// </summary>
        public string TokenRequestUri { get { return ProviderAddress.Resolve("https://api.twitter.com/oauth/request_token"); } }

        public string AuthorizeUri { get { return ProviderAddress.Resolve("https://api.twitter.com/oauth/authorize"); } }

        public string DataRequestUrl { get { return ProviderAddress.Resolve("https://api.twitter.com/oauth/access_token"); } }
    }
}
