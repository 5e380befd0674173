using System;
using Microsoft.Phone.Controls;

namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// What the access control uses to run a sign-in in its browser.
    /// </summary>
    internal interface IInternalAuthenticationClient
    {
        WebBrowser WebBrowser { get; set; }

        void Authenticate(Action<OAuthAuthenticationResult> callback);

        void ResetBrowserControl();
    }
}
