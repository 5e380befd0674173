using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// String, URI and dictionary helpers for the OAuth clients.
    /// </summary>
    internal static class OAuthExtensions
    {
        /// <summary>
        /// Reads the whole reply; a network stream cannot tell its length beforehand.
        /// </summary>
        public static string ReadToEndWithoutAskingForStreamLength(this StreamReader reader)
        {
            using (reader)
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Reads "a=1&amp;b=2" (a leading '?' or '#' is skipped) into decoded names and values.
        /// </summary>
        public static Dictionary<string, string> GetQueryParameters(this string query)
        {
            var parameters = new Dictionary<string, string>();
            if (query.StartsWith("?") || query.StartsWith("#"))
            {
                query = query.Substring(1);
            }
            foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                var name = WebUtility.UrlDecode(equals < 0 ? pair : pair.Substring(0, equals));
                parameters[name] = equals < 0 ? String.Empty : WebUtility.UrlDecode(pair.Substring(equals + 1));
            }
            return parameters;
        }

        /// <summary>
        /// Reads the query of a URI, or its fragment when it has no query.
        /// </summary>
        public static Dictionary<string, string> GetQueryParameters(this Uri uri)
        {
            return (uri.Query == String.Empty ? uri.Fragment : uri.Query).GetQueryParameters();
        }

        public static string UrlEncodeRelaxed(this string value)
        {
            return Uri.EscapeDataString(value);
        }

        public static string FormatWith(this string format, params object[] args)
        {
            return String.Format(format, args);
        }

        public static byte[] GetBytes(this string value)
        {
            return Encoding.UTF8.GetBytes(value);
        }

        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Gets the name the signature method goes by in the oauth_signature_method parameter.
        /// </summary>
        public static string ToRequestValue(this OAuthSignatureMethod signatureMethod)
        {
            switch (signatureMethod)
            {
                case OAuthSignatureMethod.HmacSha256:
                    return "HMAC-SHA256";
                case OAuthSignatureMethod.PlainText:
                    return "PLAINTEXT";
                default:
                    return "HMAC-SHA1";
            }
        }
    }
}
