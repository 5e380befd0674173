using Infragistics.Controls.Authentication.Protocol;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// Authenticates with the LiveId provider.
    /// </summary>
    public class LiveIdAuthenticationProvider : OAuth2AuthenticationProviderBase
    {
        #region Construction

        private readonly string _name;

        /// <summary>
        /// Initializes a new instance of the <see cref="LiveIdAuthenticationProvider"/> class.
        /// </summary>
        public LiveIdAuthenticationProvider()
            : base()
        {
            // This display name contains a space, unlike the enum member LiveId, so the two are
            // not interchangeable as keys.
            _name = "Live Id";
            this.Description = SRAC.GetString("AuthenticateWithLiveId");
            this.Icon = new LiveIdAuthenticationProviderIcon();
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
                return new OAuth2LiveIdProviderSettings();
            }
        }

        /// <summary>
        /// Gets the <see cref="AuthenticationProviderEnum"/> value of this provider.
        /// </summary>
        /// <value>The <see cref="AuthenticationProviderEnum"/> value of this provider.</value>
        public override AuthenticationProviderEnum AuthenticationProviderEnum
        {
            get { return AuthenticationProviderEnum.LiveId; }
        }

        #endregion //Properities
    }
}
