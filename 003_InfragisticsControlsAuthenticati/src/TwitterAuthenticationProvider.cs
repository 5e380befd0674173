using Infragistics.Controls.Authentication.Protocol;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// Authenticates with the Twitter provider.
    /// </summary>
    public class TwitterAuthenticationProvider : OAuth1AuthenticationProviderBase
    {
        #region Construction

        private readonly string _name;

        /// <summary>
        /// Initializes a new instance of the <see cref="TwitterAuthenticationProvider"/> class.
        /// </summary>
        public TwitterAuthenticationProvider()
            : base()
        {
            // This provider derives from the OAuth1 base, unlike the other three, so it exposes
            // OAuth1ProviderSettings instead of OAuth2 settings.
            _name = "Twitter";
            this.Description = SRAC.GetString("AuthenticateWithTwitter");
            this.Icon = new TwitterAuthenticationProviderIcon();
        }

        #endregion //Contruction

        #region Properties

        /// <summary>
        /// Gets the name of the authentication provider.
        /// </summary>
        public override string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Gets the OAuth1 settings to use for this provider.
        /// </summary>
        /// <value>The <see cref="IOAuth1ProviderSettings"/> to use for this provider.</value>
        public override IOAuth1ProviderSettings OAuth1ProviderSettings
        {
            get
            {
                // A new settings object is returned on every read, so changes made to one read do
                // not persist.
                return new TwitterAuth1ProviderSettings();
            }
        }

        /// <summary>
        /// Gets the <see cref="AuthenticationProviderEnum"/> value of this provider.
        /// </summary>
        /// <value>The <see cref="AuthenticationProviderEnum"/> value of this provider.</value>
        public override AuthenticationProviderEnum AuthenticationProviderEnum
        {
            get { return AuthenticationProviderEnum.Twitter; }
        }

        #endregion //Properities
    }
}
