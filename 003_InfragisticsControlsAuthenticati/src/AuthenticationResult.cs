using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// The result of a completed sign-in.
    /// </summary>
    public class AuthenticationResult
    {
        /// <summary>
        /// Gets or sets the access token.
        /// </summary>
        public string AuthenticationToken { get; set; }

        /// <summary>
        /// Gets or sets the secret of the access token (OAuth1).
        /// </summary>
        public string AuthenticationTokenSecret { get; set; }

        /// <summary>
        /// Gets or sets when the access token expires (UTC).
        /// </summary>
        public DateTime Expires { get; set; }

        /// <summary>
        /// Gets or sets what the provider told about the user.
        /// </summary>
        public Dictionary<string, string> UserData { get; set; }

        /// <summary>
        /// Gets or sets the user's id at the provider.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the service the user signed in with.
        /// </summary>
        public AuthenticationService AuthenticationService { get; set; }
    }

    /// <summary>
    /// Tells why a sign-in was denied.
    /// </summary>
    public class AuthenticationDeniedResult
    {
        /// <summary>
        /// Gets or sets the error the provider gave.
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Gets or sets the description of the error.
        /// </summary>
        public string Description { get; set; }
    }
}
