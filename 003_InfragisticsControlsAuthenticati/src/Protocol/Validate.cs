/*
 * Throws ArgumentNullException, carrying the field name and a localized message, when a settings
 * value fails a check.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// Provides validation methods to make sure the settings values are valid.
    /// </summary>
    internal static class Validate
    {
        public static void WellFormedUri(string uri, string field)
        {
            if (uri.StartsWith("urn"))
                return;

            if (!Uri.IsWellFormedUriString(uri, UriKind.Absolute))
            {
                throw new ArgumentNullException(field, SRAC.GetString("NotWellFormedUri", uri));
            }
            else
            {
                Uri parsedUri = new Uri(uri);
                if (parsedUri.Scheme != "http" && parsedUri.Scheme != "https")
                {
                    throw new ArgumentNullException(field, SRAC.GetString("NotValidUriProtocol", uri));
                }
            }
        }

        public static void NotNull(object value, string field)
        {
            if (value == null)
            {
                throw new ArgumentNullException(field, SRAC.GetString("NullValueInApplicationSettings"));                
            }
        }

        public static void NotNull(object value, string field, string message)
        {
            if (value == null)
            {
                throw new ArgumentNullException(field, message);
            }
        }

        /// <summary>
        /// A null list passes. Otherwise each element must be non-null.
        /// </summary>
        public static void ListNotNull(IList<string> settings, string field)
        {
            if (settings != null)
            {
                foreach (string scope in settings)
                {
                    NotNull(scope, field, SRAC.GetString("NullValueScopeListApplicationSettings"));
                }
            }
        }

    }
}
