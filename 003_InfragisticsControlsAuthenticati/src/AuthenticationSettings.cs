using System.Linq;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// Represents an authentication settings.
    /// </summary>
    public class AuthenticationSettings
    {
        #region Members

        private ApplicationSettings _applicationSettings;

        #endregion //Members	
        

        #region Construction

        /// <summary>
        /// Initializes a new instance of <see cref="AuthenticationSettings"/> class.
        /// </summary>
        public AuthenticationSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="AuthenticationSettings"/> class.
        /// </summary>
        /// <param name="applicationSettings">The <see cref="ApplicationSettings"/> to use for the authentication.</param>
        /// <param name="authenticationProvider">The <see cref="IAuthenticationProvider"/> to use for the authentication.</param>
        public AuthenticationSettings(ApplicationSettings applicationSettings, IAuthenticationProvider authenticationProvider)
        {
            // The provider is kept as given; passing null leaves the enum getter unusable.
            _applicationSettings = applicationSettings;
            this.AuthenticationProvider = authenticationProvider;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="AuthenticationSettings"/> class.
        /// </summary>
        /// <param name="applicationSettings">The <see cref="ApplicationSettings"/> to use for the authentication.</param>
        /// <param name="authenticationProviderEnum">The <see cref="AuthenticationProviderEnum"/> to use for the authentication.</param>
        public AuthenticationSettings(ApplicationSettings applicationSettings, AuthenticationProviderEnum authenticationProviderEnum)
        {
            _applicationSettings = applicationSettings;
            this.AuthenticationProviderEnum = authenticationProviderEnum;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="IAuthenticationProvider"/> to use for the authentication.
        /// </summary>
        /// <value>The <see cref="IAuthenticationProvider"/> to use for the authentication.</value>
        public IAuthenticationProvider AuthenticationProvider { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ApplicationSettings" /> to use for the authentication.
        /// </summary>
        /// <value>The <see cref="ApplicationSettings"/> to use for the authentication.</value>
        public ApplicationSettings ApplicationSettings
        {
            get { return _applicationSettings; }
            set { _applicationSettings = value; }
        }

        /// <summary>
        /// Gets or sets the authentication provider to use by using an <see cref="AuthenticationProvider"/> enum.
        /// </summary>
        /// <value>An <see cref="AuthenticationProviderEnum"/> value.</value>
        public AuthenticationProviderEnum AuthenticationProviderEnum
        {
            get
            {
                // The parameterless constructor leaves AuthenticationProvider null, so reading
                // this before a provider is set throws a NullReferenceException.
                return this.AuthenticationProvider.AuthenticationProviderEnum;
            }
            set
            {
                // Setting the enum replaces AuthenticationProvider with a new instance, discarding
                // any provider assigned directly.
                this.AuthenticationProvider = CreateAuthenticationProviderFromEnum(value);
            }
        }

        /// <summary>
        /// Creates an authentication provider from the enum value.
        /// </summary>
        private static IAuthenticationProvider CreateAuthenticationProviderFromEnum(AuthenticationProviderEnum value)
        {
            // Each call builds a fresh provider; two settings objects never share one.
            switch (value)
            {
                case AuthenticationProviderEnum.Twitter:
                    {
                        return new TwitterAuthenticationProvider();
                    }
                case AuthenticationProviderEnum.Facebook:
                    {
                        return new FacebookAuthenticationProvider();
                    }
                case AuthenticationProviderEnum.LiveId:
                    {
                        return new LiveIdAuthenticationProvider();
                    }
                case AuthenticationProviderEnum.Google:
                    {
                        return new GoogleAuthenticationProvider();
                    }
            }

            // An enum value with no case here yields a null provider, which the enum getter then
            // cannot read back.
            return null;
        }
        #endregion  //Properties
    }
}
