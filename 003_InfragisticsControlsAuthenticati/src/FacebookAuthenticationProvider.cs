using Infragistics.Controls.Authentication.Protocol;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// Authenticates with the Facebook provider.
    /// </summary>
    public class FacebookAuthenticationProvider : OAuth2AuthenticationProviderBase
    {
        #region Construction

        private readonly string _name;

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookAuthenticationProvider"/> class.
        /// </summary>
        public FacebookAuthenticationProvider()
            : base()
        {
            // The name is fixed per class and returned unchanged by Name.
            _name = "Facebook";
            this.Description = SRAC.GetString("AuthenticateWithFacebook");
            this.Icon = new FacebookAuthenticationProviderIcon();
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
        /// Gets the OAuth2 settings to use for this provider.
        /// </summary>
        /// <value>The OAuth2 settings to use for this provider.</value>
        public override IOAuth2ProviderSettings OAuth2ProviderSettings
        {
            get
            {
                // A new settings object is returned on every read, so changes made to one read do
                // not persist.
                return new OAuth2FacebookProviderSettings();
            }
        }

        /// <summary>
        /// Gets the <see cref="AuthenticationProviderEnum"/> value of this provider.
        /// </summary>
        /// <value>The <see cref="AuthenticationProviderEnum"/> value of this provider.</value>
        public override AuthenticationProviderEnum AuthenticationProviderEnum
        {
            get { return AuthenticationProviderEnum.Facebook; }
        }

        #endregion //Properities
    }
}
