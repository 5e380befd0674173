using System;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// Provides data for the AuthenticationCompleted event.
    /// </summary>
    public class AuthenticationCompletedEventArgs : EventArgs
    {
        public AuthenticationResult AuthenticationResult { get; set; }
    }

    /// <summary>
    /// Provides data for the AuthenticationDenied event.
    /// </summary>
    public class AuthenticationDeniedEventArgs : EventArgs
    {
        public AuthenticationDeniedResult AuthenticationDeniedResult { get; set; }
    }

    /// <summary>
    /// Provides data for the AuthenticationException event.
    /// </summary>
    public class AuthenticationExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }
}
