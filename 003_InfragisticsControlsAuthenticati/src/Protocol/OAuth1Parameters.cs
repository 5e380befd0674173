using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// The oauth_* parameters of an OAuth1 request and their signature (RFC 5849).
    /// </summary>
    internal class OAuth1Parameters
    {
        public string ConsumerKey { get; set; }

        /// <summary>
        /// Gets or sets the oauth_signature_method request value, e.g. "HMAC-SHA1".
        /// </summary>
        public string SignatureMethod { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the callback, already URL-encoded.
        /// </summary>
        public string Callback { get; set; }

        public string Token { get; set; }

        public string TokenSecret { get; set; }

        public string Verifier { get; set; }

        public string Timestamp { get; private set; }

        public string Nonce { get; private set; }

        /// <summary>
        /// Gets the signature, escaped or not as the last <see cref="Recalculate"/> was told.
        /// </summary>
        public string Signature { get; private set; }

        private OAuthSignatureTreatment _signatureTreatment;

        /// <summary>
        /// Takes a new timestamp and nonce and signs the request with the consumer secret and <see cref="TokenSecret"/>.
        /// </summary>
        public void Recalculate(string httpMethod, string url, string consumerSecret, string consumerKey,
            OAuthSignatureMethod signatureMethod, OAuthSignatureTreatment signatureTreatment)
        {
            ConsumerKey = consumerKey;
            Timestamp = OAuthTools.GetTimestamp();
            Nonce = OAuthTools.GetNonce();
            _signatureTreatment = signatureTreatment;

            var uri = new Uri(url);
            var parameters = GetEncodedParameters().Concat(
                uri.Query.GetQueryParameters().Select(p => new KeyValuePair<string, string>(OAuthTools.UrlEncodeStrict(p.Key), OAuthTools.UrlEncodeStrict(p.Value))));
            var normalized = String.Join("&", parameters.OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
            var signatureBase = httpMethod.ToUpperInvariant() + "&" + OAuthTools.UrlEncodeStrict(uri.GetLeftPart(UriPartial.Path)) + "&" + OAuthTools.UrlEncodeStrict(normalized);
            var key = OAuthTools.UrlEncodeStrict(consumerSecret) + "&" + OAuthTools.UrlEncodeStrict(TokenSecret);

            var signature = OAuthTools.GetSignature(signatureMethod, signatureBase, key);
            Signature = signatureTreatment == OAuthSignatureTreatment.Escaped ? OAuthTools.UrlEncodeStrict(signature) : signature;
        }

        /// <summary>
        /// Gets the encoded oauth_*=value pairs with the signature, joined by the separator; unset values are left out.
        /// </summary>
        public string BuildHeaderEncoded(char separator)
        {
            var signature = _signatureTreatment == OAuthSignatureTreatment.Escaped ? Signature : OAuthTools.UrlEncodeStrict(Signature);
            return String.Join(separator.ToString(), GetEncodedParameters().Select(p => p.Key + "=" + p.Value)) + separator + "oauth_signature=" + signature;
        }

        /// <summary>
        /// Signs a protected-resource request with the access token and gives its URL with the OAuth parameters added.
        /// </summary>
        public string GetUrlForProtectedResources(string httpMethod, string url, string consumerSecret, string tokenSecret, string consumerKey,
            OAuthSignatureMethod signatureMethod, OAuthSignatureTreatment signatureTreatment)
        {
            TokenSecret = tokenSecret;
            Recalculate(httpMethod, url, consumerSecret, consumerKey, signatureMethod, signatureTreatment);
            return url + (url.Contains('?') ? "&" : "?") + BuildHeaderEncoded('&');
        }

        // the set oauth_* parameters but the signature, encoded; the callback is kept as given
        private IEnumerable<KeyValuePair<string, string>> GetEncodedParameters()
        {
            var parameters = new[]
            {
                new KeyValuePair<string, string>("oauth_callback", Callback),
                new KeyValuePair<string, string>("oauth_consumer_key", OAuthTools.UrlEncodeStrict(ConsumerKey)),
                new KeyValuePair<string, string>("oauth_nonce", Nonce),
                new KeyValuePair<string, string>("oauth_signature_method", OAuthTools.UrlEncodeStrict(SignatureMethod)),
                new KeyValuePair<string, string>("oauth_timestamp", Timestamp),
                new KeyValuePair<string, string>("oauth_token", Token == null ? null : OAuthTools.UrlEncodeStrict(Token)),
                new KeyValuePair<string, string>("oauth_verifier", Verifier == null ? null : OAuthTools.UrlEncodeStrict(Verifier)),
                new KeyValuePair<string, string>("oauth_version", OAuthTools.UrlEncodeStrict(Version))
            };
            return parameters.Where(p => p.Value != null);
        }
    }
}
