using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// Timestamps, nonces, encoding and signatures for the OAuth requests.
    /// </summary>
    internal static class OAuthTools
    {
        private const string NonceCharacters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        /// <summary>
        /// Gets the current time in seconds since 1970-01-01 UTC.
        /// </summary>
        public static string GetTimestamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets a random string that tells apart two requests made in the same second.
        /// </summary>
        public static string GetNonce()
        {
            var sb = new StringBuilder();
            for (int i = 0; i < 16; i++)
            {
                sb.Append(NonceCharacters[RandomNumberGenerator.GetInt32(NonceCharacters.Length)]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Percent-encodes everything but the RFC 3986 unreserved characters.
        /// </summary>
        public static string UrlEncodeStrict(string value)
        {
            var sb = new StringBuilder();
            foreach (char c in Uri.EscapeDataString(value ?? String.Empty))
            {
                if ("!*'()".IndexOf(c) >= 0)
                    sb.Append('%').Append(((int)c).ToString("X2"));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Signs a signature base string with the given key.
        /// </summary>
        public static string GetSignature(OAuthSignatureMethod signatureMethod, string signatureBase, string key)
        {
            switch (signatureMethod)
            {
                case OAuthSignatureMethod.HmacSha1:
                    return Convert.ToBase64String(HMACSHA1.HashData(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(signatureBase)));
                case OAuthSignatureMethod.HmacSha256:
                    return Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(signatureBase)));
                default:
                    return key;
            }
        }
    }
}
