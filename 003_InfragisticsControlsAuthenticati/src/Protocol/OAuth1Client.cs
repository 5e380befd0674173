/*
 * Runs the three-legged OAuth 1 sign-in flow over plain HTTP GET requests. GetTokenRequestUri
 * signs a request-token call and, on success, hands back the authorize URL for the user to visit.
 * When the browser reaches the redirect URI, GetUserData sends the returned verifier together with
 * the stored request token to DataRequestUrl and turns the reply into an
 * OAuthAuthenticationResult. The two steps share _parameters, so GetUserData only works after
 * GetTokenRequestUri has run on the same instance. ApplicationSettings must be assigned before
 * either step. GetOAuthUriQueryString later signs protected-resource URLs from a finished result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Phone.Net.NetworkInformation;


namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// Implements an OAuth1 client
    /// </summary>
    internal class OAuth1Client
    {
        /// <summary>
        /// Supplies the endpoints, signature method, signature treatment and OAuth version used by
        /// every request this client signs.
        /// </summary>
        private readonly IOAuth1ProviderSettings _providerSettings;

        /// <summary>
        /// Stays null until GetTokenRequestUri builds it. The token-request callback then fills
        /// Token and TokenSecret, and GetUserData adds Verifier and clears Callback.
        /// </summary>
        private OAuth1Parameters _parameters;


        // the application settings
        private ApplicationSettings _applicationSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuth1Client"/> class.
        /// </summary>
        /// <param name="providerSettings">The provider settings.</param>
        public OAuth1Client(IOAuth1ProviderSettings providerSettings)
        {
            _providerSettings = providerSettings;
        }

        /// <summary>
        /// Gets or sets the application settings.
        /// </summary>
        /// <value>The application settings.</value>
        public ApplicationSettings ApplicationSettings
        {
            get { return _applicationSettings; }
            set
            {
                // Validation runs before the field is assigned, so if it throws, the previous
                // settings stay in place.
                _providerSettings.Validate(value);
                _applicationSettings = value;
            }
        }

        private OAuth1Parameters InitializeParameters()
        {
            // Builds a fresh parameter set each time, replacing any earlier one. Version falls
            // back to "1.0" when the provider gives none, and a null RedirectUri becomes an
            // encoded empty callback.
            _parameters = new OAuth1Parameters
            {
                ConsumerKey = this.ApplicationSettings.ClientId,
                SignatureMethod = _providerSettings.SignatureMethod.ToRequestValue(),
                Version = _providerSettings.OAuthVersion ?? "1.0",
                Callback = (this.ApplicationSettings.RedirectUri ?? "").UrlEncodeRelaxed()
            };
            return _parameters;
        }

        public void GetTokenRequestUri(Action<string> callback, Action<Exception> exceptionCallback)
        {
            InitializeParameters();
            // Signs the request-token call with the client secret and client id. No token exists
            // yet at this point.
            _parameters.Recalculate(
                "GET",
                _providerSettings.TokenRequestUri,
                this.ApplicationSettings.ClientSecret,
                this.ApplicationSettings.ClientId,
                _providerSettings.SignatureMethod,
                _providerSettings.SignatureTreatment);


            // This lambda runs from the web response callback, not on the UI thread, so callers
            // must marshal any UI work themselves.
            RequestAsync(_providerSettings.TokenRequestUri, _parameters, (s, e2) =>
            {
                if (e2 == null)
                {
                    // The reply body is parsed as a form-encoded query string.
                    string x = new StreamReader(s).ReadToEndWithoutAskingForStreamLength();
                    Dictionary<string, string> dictionary = x.GetQueryParameters();
                    // Only the presence of oauth_token counts as success. For example,
                    // "oauth_token=abc&oauth_token_secret=def" stores both values and yields
                    // AuthorizeUri + "?oauth_token=abc".
                    if (dictionary.ContainsKey("oauth_token"))
                    {
                        _parameters.Token = dictionary["oauth_token"];
                        _parameters.TokenSecret = dictionary["oauth_token_secret"];
                        callback(_providerSettings.AuthorizeUri + "?oauth_token=" + Uri.EscapeDataString(_parameters.Token));
                        return;
                    }
                    // Any other body is reported as an Exception whose message is the raw response
                    // text.
                    exceptionCallback(new Exception(x));
                    return;
                }
                exceptionCallback(e2);
            });
        }

        public bool IsRedirectUri(Uri uri)
        {


            return uri.ToString().StartsWith(this.ApplicationSettings.RedirectUri);
        }

        public void GetUserData(Uri uri, Action<OAuthAuthenticationResult> callback)
        {
            var queryParameters = uri.GetQueryParameters();
            // A redirect without oauth_verifier is reported as Error "denied", and no further
            // request is sent.
            if (!queryParameters.ContainsKey("oauth_verifier"))
            {
                callback(new OAuthAuthenticationResult() { Success = false, Error = "denied" });
                return;
            }

            _parameters.Verifier = queryParameters["oauth_verifier"];
            // The request token and secret stored by GetTokenRequestUri remain on _parameters, so
            // this second signature covers them together with the new verifier.
            _parameters.Callback = null;
            _parameters.Recalculate(
                "GET",
                _providerSettings.DataRequestUrl,
                this.ApplicationSettings.ClientSecret,
                this.ApplicationSettings.ClientId,
                _providerSettings.SignatureMethod,
                _providerSettings.SignatureTreatment);

            RequestAsync(_providerSettings.DataRequestUrl, _parameters, (s, e) =>
            {
                // Success starts false. When s is null, the callback receives just this result;
                // the exception e is not copied into it.
                var result = new OAuthAuthenticationResult { Success = false };
                if (s != null)
                {
                    string x = new StreamReader(s).ReadToEndWithoutAskingForStreamLength();

                    result.UserData = x.GetQueryParameters();
                    // The checks run in order: an oauth_token means success, otherwise an
                    // oauth_error_message is reported, otherwise the whole body becomes Error.
                    if (result.UserData.ContainsKey("oauth_token"))
                    {
                        result.Success = true;
                        result.AuthenticationToken = result.UserData["oauth_token"];
                        result.AuthenticationTokenSecret = result.UserData["oauth_token_secret"];

                        // user_id is optional in the reply; when it is absent, UserId stays unset.
                        if (result.UserData.ContainsKey("user_id"))
                        {
                            result.UserId = result.UserData["user_id"];
                        }
                    }
                    else if (result.UserData.ContainsKey("oauth_error_message"))
                    {
                        result.Error = "oauth_error_message";
                        result.ErrorDescription = result.UserData["oauth_error_message"];
                    }
                    else
                    {
                        result.Error = x;
                    }

                }
                callback(result);

            });
        }

        /// <summary>
        /// Appends the seven oauth_ pairs in alphabetical order after prefix, passing each value
        /// through encoder. Timestamp and nonce are fresh on every call. With prefix "OAuth " and
        /// ',' the result reads "OAuth oauth_consumer_key=…,…,oauth_version=1.0".
        /// </summary>
        public string BuildHeader(
            string prefix,
            char separator,
            string consumerKey,
            string signature,
            string signatureMethod,
            string token,
            string version, Func<string, string> encoder)
        {

            StringBuilder sb = new StringBuilder(prefix);
            string timestamp = OAuthTools.GetTimestamp();
            string nonce = OAuthTools.GetNonce();

            sb.Append("oauth_consumer_key=" + encoder(consumerKey)).Append(separator);
            sb.Append("oauth_nonce=" + encoder(nonce)).Append(separator);
            sb.Append("oauth_signature=" + encoder(signature)).Append(separator);
            sb.Append("oauth_signature_method=" + encoder(signatureMethod)).Append(separator);
            sb.Append("oauth_timestamp=" + encoder(timestamp)).Append(separator);
            sb.Append("oauth_token=" + encoder(token)).Append(separator);
            sb.Append("oauth_version=" + encoder(version)).Append(separator);
            // Drops the trailing separator left by the last Append.
            return sb.ToString(0, sb.Length - 1);
        }

        // initiates the specified request asynchronously
        public void RequestAsync(string url, OAuth1Parameters parameters, Action<Stream, Exception> callback)
        {
            // The signed parameters travel in the query string, joined to url with "?".
            GZipHttpWebRequest req = new GZipHttpWebRequest(new Uri(url + "?" + parameters.BuildHeaderEncoded('&')));

            req.BeginGetResponse(delegate(IAsyncResult r)
            {
                try
                {
                    var result = req.EndGetResponse(r);
                    callback(result.GetResponseStream(), null);
                }
                catch (Exception ex)
                {
                    // When the device reports no network, the failure is wrapped in an
                    // InvalidOperationException with the localized NetworkUnavailable message.
                    // Otherwise the original exception passes through unchanged.
                    callback(null, NetworkInterface.NetworkInterfaceType == NetworkInterfaceType.None 
                        ? new InvalidOperationException(SRAC.GetString("NetworkUnavailable"), ex) 
                        : ex);
                }
            }
            , req);
        }

        public bool IsOobAuthorizationCodePage(string toString)
        {
            // Returns false for every input.
            return false;
        }

        public string GetOAuthUriQueryString(string url, AuthenticationResult result)
        {
            if (url.EndsWith("?"))
            {
                url = url.Substring(0, url.Length - 1);
            }

            // Uses a new parameter set built from the result's token, independent of _parameters,
            // so it needs only ApplicationSettings and not a prior flow on this instance.
            var parameters = new OAuth1Parameters
            {
                Token = result.AuthenticationToken,
                ConsumerKey = this.ApplicationSettings.ClientId,
                SignatureMethod = _providerSettings.SignatureMethod.ToRequestValue(),
                Version = _providerSettings.OAuthVersion ?? "1.0"
            };
            // Signs with both the client secret and the result's token secret.
            return parameters.GetUrlForProtectedResources(
                "GET",
                url,
                _applicationSettings.ClientSecret,
                result.AuthenticationTokenSecret,
                _applicationSettings.ClientId,
                _providerSettings.SignatureMethod,
                _providerSettings.SignatureTreatment);
        }
    }
}
