namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// Specifies how an OAuth2 provider hands over the access token.
    /// </summary>
    public enum OAuthTokenMode
    {
        /// <summary>
        /// The token comes directly in the redirect.
        /// </summary>
        Token,

        /// <summary>
        /// An authorization code comes back and is exchanged for the token.
        /// </summary>
        Code
    }

    /// <summary>
    /// Specifies how OAuth1 requests are signed.
    /// </summary>
    public enum OAuthSignatureMethod
    {
        /// <summary>
        /// HMAC-SHA1.
        /// </summary>
        HmacSha1,

        /// <summary>
        /// HMAC-SHA256.
        /// </summary>
        HmacSha256,

        /// <summary>
        /// The signing key itself, sent in plain text.
        /// </summary>
        PlainText
    }

    /// <summary>
    /// Specifies whether the signature is kept escaped.
    /// </summary>
    public enum OAuthSignatureTreatment
    {
        /// <summary>
        /// The signature is kept percent-encoded, as it travels.
        /// </summary>
        Escaped,

        /// <summary>
        /// The signature is kept as computed and encoded when it is sent.
        /// </summary>
        Unescaped
    }
}
