/*
 * Carries one sign-in outcome to the dialog: it reports success when Success is set, otherwise the
 * Exception when one is set, otherwise a denial.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// The outcome of a sign-in as the protocol clients report it.
    /// </summary>
    public class OAuthAuthenticationResult
    {
        /// <summary>
        /// When false and Exception is null, Error and ErrorDescription become the denial's error
        /// and description.
        /// </summary>
        public bool Success { get; set; }

        public string Error { get; set; }

        public string ErrorDescription { get; set; }

        public Exception Exception { get; set; }

        public Dictionary<string, string> UserData { get; set; }

        public string UserId { get; set; }

        public string AuthenticationToken { get; set; }

        public string AuthenticationTokenSecret { get; set; }

        public string RefreshToken { get; set; }

        public DateTime Expires { get; set; }
    }
}
