/*
 * Four logo controls with no behavior of their own: each constructor sets DefaultStyleKey to its
 * own type, so the control's look comes from the default style keyed by that exact type in the
 * theme.
 */
using System.Windows.Controls;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// The Facebook logo.
    /// </summary>
    public class FacebookAuthenticationProviderIcon : Control
    {
        public FacebookAuthenticationProviderIcon()
        {
            // Keyed by this type rather than a shared base, so each logo finds its own style and
            // template.
            this.DefaultStyleKey = typeof(FacebookAuthenticationProviderIcon);
        }
    }

    /// <summary>
    /// The Google logo.
    /// </summary>
    public class GoogleAuthenticationProviderIcon : Control
    {
        public GoogleAuthenticationProviderIcon()
        {
            this.DefaultStyleKey = typeof(GoogleAuthenticationProviderIcon);
        }
    }

    /// <summary>
    /// The Live ID logo.
    /// </summary>
    public class LiveIdAuthenticationProviderIcon : Control
    {
        public LiveIdAuthenticationProviderIcon()
        {
            this.DefaultStyleKey = typeof(LiveIdAuthenticationProviderIcon);
        }
    }

    /// <summary>
    /// The Twitter logo.
    /// </summary>
    public class TwitterAuthenticationProviderIcon : Control
    {
        public TwitterAuthenticationProviderIcon()
        {
            this.DefaultStyleKey = typeof(TwitterAuthenticationProviderIcon);
        }
    }
}
