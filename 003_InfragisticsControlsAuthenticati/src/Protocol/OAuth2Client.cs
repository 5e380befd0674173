/*
 * Drives an OAuth 2 sign-in against a configurable provider. It builds the authorization request
 * address, recognises the redirect, error and out-of-band code pages a browser reaches, and turns
 * the returned query or fragment into an authentication result. In token mode the access token is
 * read straight from the redirect address. In code mode GetOobToken exchanges the code for a token
 * by a form POST. GetUserData then fetches user data from the provider's data address, and
 * outcomes, including network failures, reach the caller through a callback rather than a return
 * value. ApplicationSettings must be set first, since every request method reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Infragistics.Controls.Authentication.Protocol.Json;

namespace Infragistics.Controls.Authentication.Protocol
{
    internal class OAuth2Client
    {
        #region Const
        /// <summary>
        /// Keys looked up in redirect query parameters and in the JSON bodies the provider returns.
        /// </summary>
        private const string Error = "error";
        private const string ErrorDescription = "error_description";
        private const string Code = "code";
        private const string AccessToken = "access_token";
        private const string ExpiresIn = "expires_in";
        /// <summary>
        /// Sent on the code exchange and on the data request of the overload taking an existing
        /// result, but not on the overload taking a redirect address.
        /// </summary>
        private const string UserAgent = "InfragisticsACSControl";
        #endregion Const

        #region Class Members

        /// <summary>
        /// Supplies everything provider-specific: addresses, base scope and separator, token mode,
        /// display mode and the user id key.
        /// </summary>
        private readonly IOAuth2ProviderSettings _providerSettings;
        private ApplicationSettings _applicationSettings;

        #endregion Class Members

        #region Ctor
        public OAuth2Client(IOAuth2ProviderSettings providerSettings)
        {
            this._providerSettings = providerSettings;
        }
        #endregion Ctor

        public ApplicationSettings ApplicationSettings
        {
            get
            {
                return _applicationSettings;
            }
            set
            {
                // The provider checks the new settings before they replace the current ones.
                _providerSettings.Validate(value);
                _applicationSettings = value;
            }
        }

        #region Functions
        public Uri GetTokenRequestUri()
        {
            // The provider's base scope seeds the join. With base "basic", separator "," and
            // scopes ["email","photos"] this gives "basic,email,photos". Null scopes, or an empty
            // list, leave just "basic".
            var scope = this.ApplicationSettings.Scopes == null ? _providerSettings.Scope : this.ApplicationSettings.Scopes.Aggregate(_providerSettings.Scope, (a, b) => a + _providerSettings.ScopeSeparator + b);
            var redirectUri = OAuthTools.UrlEncodeStrict(this.ApplicationSettings.RedirectUri);
            // The display segment carries its own trailing "&" so it can sit between response_type
            // and scope, and it vanishes entirely when no display mode is set.
            var displayMode = String.IsNullOrWhiteSpace(_providerSettings.DisplayMode) ? String.Empty : "display=" + _providerSettings.DisplayMode + "&";
            var responseType = _providerSettings.OAuthTokenMode == OAuthTokenMode.Code ? Code : "token";
            // Only the redirect URI is encoded here. An example result is
            // "…?client_id=ID&redirect_uri=ENC&response_type=token&display=popup&scope=basic".
            return new Uri(string.Format("{0}?client_id={1}&redirect_uri={2}&response_type={3}&{4}scope={5}",
                        _providerSettings.TokenRequestUri,
                        this.ApplicationSettings.ClientId,
                        redirectUri,
                        responseType, displayMode,
                        scope));
        }

        public bool IsRedirectUri(Uri uri)
        {
            // A plain prefix test, so a redirect carrying a query or fragment after the configured
            // address still matches.
            return uri.ToString().StartsWith(this.ApplicationSettings.RedirectUri);
        }

        public bool IsErrorUri(Uri uri)
        {
            // The provider decides whether this address signals rejected application settings,
            // given the address and the configured redirect URI.
            return _providerSettings.IsInvalidApplicationSettingsUri(uri.ToString(), this.ApplicationSettings.RedirectUri);
        }

        public bool IsOobAuthorizationCodePage(string url)
        {
            // True only in code mode and only when the address starts with the provider's
            // authorization code page.
            return _providerSettings.OAuthTokenMode == OAuthTokenMode.Code && url.StartsWith(_providerSettings.AuthorizationCodePageUri);
        }

        public void GetUserData(Uri uri, Action<OAuthAuthenticationResult> callback)
        {
            // Chooses where the token lives. An empty fragment means the query is used, and an
            // empty query means the fragment is used. When both are present the query wins.
            var ret = GetAuthenticationResults(uri.Fragment == String.Empty ? uri.Query : uri.Query == String.Empty ? uri.Fragment : uri.Query);
            if (ret.Success)
            {
                // The token is appended as-is. A data address ending "?access_token=" with token
                // "abc" requests "…?access_token=abc".
                var dataAddress = _providerSettings.DataRequestUrl + ret.AuthenticationToken;
                var wc = new GZipHttpWebRequest(dataAddress);
                // The request itself is passed as async state so the completion handler can end
                // it.
                wc.BeginGetResponse(s2 =>
                {
                    var query = (HttpWebRequest)s2.AsyncState;
                    // On a WebException the helper has already reported failure through the
                    // callback and returns null. Returning here keeps the callback from running
                    // twice.
                    var response = EndGetResponse(() => query.EndGetResponse(s2), ret, callback);
                    if (response == null)
                        return;
                    var responseStream = new StreamReader(response.GetResponseStream());
                    var result = responseStream.ReadToEndWithoutAskingForStreamLength();
                    var results = SimpleJson.DeserializeObject<Dictionary<string, object>>(result);

                    // Each non-null JSON value is stored as its ToString form, so nested objects
                    // or numbers become strings.
                    ret.UserData = new Dictionary<string, string>(results.Count);
                    foreach (var item in results.Keys)
                    {
                        try
                        {
                            if (results[item] != null)
                                ret.UserData.Add(item, results[item].ToString());
                        }
                        catch{}
                    }
                    // The user id is read with the dictionary indexer. If the response lacks the
                    // provider's key, that throws inside the completion handler, and the callback
                    // is not reached.
                    ret.UserId = ret.UserData[_providerSettings.UserIdKey];
                    callback(ret);
                }, wc);
            }
            else
                callback(ret);
        }

        /// <summary>
        /// Used when a result already holds a token, such as one produced by GetOobToken, so no
        /// redirect address needs parsing.
        /// </summary>
        public void GetUserData(OAuthAuthenticationResult authenticationResult, Action<OAuthAuthenticationResult> callback)
        {
            var dataAddress = _providerSettings.DataRequestUrl + authenticationResult.AuthenticationToken;
            var wc = new GZipHttpWebRequest(dataAddress) { UserAgent = UserAgent };
            wc.BeginGetResponse(s2 =>
            {
                var query = (HttpWebRequest)s2.AsyncState;
                var response = EndGetResponse(() => query.EndGetResponse(s2), authenticationResult, callback);
                if (response == null)
                    return;
                var responseStream = new StreamReader(response.GetResponseStream());
                var result = responseStream.ReadToEndWithoutAskingForStreamLength();
                var results = SimpleJson.DeserializeObject<Dictionary<string, object>>(result);

                authenticationResult.UserData = new Dictionary<string, string>(results.Count);
                foreach (var item in results.Keys)
                {
                    // As in the overload above, null values are skipped.
                    if (results[item] != null)
                        authenticationResult.UserData.Add(item, results[item].ToString());
                }
                authenticationResult.UserId = authenticationResult.UserData[_providerSettings.UserIdKey];
                callback(authenticationResult);
            }, wc);
        }

        public string GetAuthorizationQueryString(string baseUri, AuthenticationResult result)
        {
            // A "?" is added only if the base address has none. An existing query is given a
            // separating "&" unless it already ends with "?" or "&".
            return baseUri + (baseUri.Contains('?') ? (baseUri.EndsWith("?") || baseUri.EndsWith("&") ? String.Empty : "&") : "?") + _providerSettings.AccessTokenQueryStringKey + "="
                + result.AuthenticationToken;
        }

        public void GetOobToken(string authenticationResultString, Action<OAuthAuthenticationResult> callback)
        {
            // Parses the string returned by the out-of-band page for either an error or an
            // authorization code.
            var authenticationResults = GetAuthenticationCodeResults(authenticationResultString);

            var ret = new OAuthAuthenticationResult();

            if (authenticationResults.Success)
            {
                // The code is exchanged at the provider's refresh token address using a
                // form-encoded POST.
                var req = new GZipHttpWebRequest(_providerSettings.RefreshTokenUri)
                    {
                        UserAgent = UserAgent,
                        Method = "POST",
                        ContentType = "application/x-www-form-urlencoded"
                    };
                var body = "client_id={0}&client_secret={1}&code={2}&redirect_uri={3}&grant_type=authorization_code".FormatWith(
                    ApplicationSettings.ClientId, ApplicationSettings.ClientSecret, authenticationResults.Code, ApplicationSettings.RedirectUri);
                // The body is written inside the request stream callback, and the response is
                // requested only after that stream is closed, because HttpWebRequest sends the
                // body on close.
                req.BeginGetRequestStream(asynchronousResult =>
                    {
                        var postStream = req.EndGetRequestStream(asynchronousResult);
                        var byteArray = body.GetBytes();
                        // Add the post data to the web request
                        postStream.Write(byteArray, 0, body.Length);
                        postStream.Close();

                        req.BeginGetResponse(asynchronousResult2 =>
                        {
                            var response = EndGetResponse(() => req.EndGetResponse(asynchronousResult2), ret, callback);
                            if (response == null)
                                return;
                            var responseStream = new StreamReader(response.GetResponseStream());
                            var result = responseStream.ReadToEndWithoutAskingForStreamLength();
                            var results = SimpleJson.DeserializeObject<Dictionary<string, object>>(result);

                            ret.UserData = new Dictionary<string, string>(results.Count);
                            foreach (var item in results.Keys)
                            {
                                ret.UserData.Add(item, results[item].ToString());
                            }
                            // access_token is required here, while refresh_token is optional and
                            // becomes null when absent.
                            ret.AuthenticationToken = ret.UserData[AccessToken];
                            ret.RefreshToken = ret.UserData.GetValue("refresh_token", null);
                            // A missing expires_in falls back to "0", which means no expiry
                            // (DateTime.MaxValue). A value of 3600 expires one hour after now, in
                            // UTC.
                            var expiresIn = Convert.ToInt64(results.GetValue(ExpiresIn, "0"));
                            ret.Expires = (expiresIn) == 0 ? DateTime.MaxValue : DateTime.UtcNow.AddSeconds(expiresIn);
                            ret.Success = true;
                            callback(ret);

                        }, req);
                    }, req);
            }
            else
            {
                // A parse failure is reported at once without any network request.
                ret.Error = authenticationResults.Error;
                ret.Success = false;
                callback(ret);
            }
        }
        #endregion Functions

        #region Helpers
        /// <summary>
        /// Ends a request; a network failure or an error status is handed to the callback as a failed result,
        /// and null is returned.
        /// </summary>
        private static WebResponse EndGetResponse(Func<WebResponse> end, OAuthAuthenticationResult ret, Action<OAuthAuthenticationResult> callback)
        {
            try
            {
                return end();
            }
            catch (WebException ex)
            {
                ret.Success = false;
                ret.Error = ex.Message;
                callback(ret);
                return null;
            }
        }

        private static OAuthAuthenticationResult GetAuthenticationResults(string authenticationUriResult)
        {
            // The result starts as a success and is flipped only when no access_token is present.
            var ret = new OAuthAuthenticationResult { Success = true };
            
            var data = authenticationUriResult.GetQueryParameters();
            if (data.ContainsKey(AccessToken))
            {
                ret.AuthenticationToken = data[AccessToken];
                if (data.ContainsKey(ExpiresIn))
                {
                    // When expires_in is absent, Expires keeps its default value, while 0 means it
                    // never expires.
                    var expiresIn = Convert.ToInt64(data[ExpiresIn]);
                    ret.Expires = (expiresIn) == 0 ? DateTime.MaxValue : DateTime.UtcNow.AddSeconds(expiresIn);
                }
            }
            else
            {
                ret.Success = false;
                // Missing error fields become empty strings rather than null.
                ret.Error = data.GetValue(Error, String.Empty);
                ret.ErrorDescription = data.GetValue(ErrorDescription, String.Empty);
            }
            return ret;
        }

        private static OAuthDesktopAuthenticationResults GetAuthenticationCodeResults(string authenticationUriResult)
        {
            // The result starts as a failure and becomes a success only once a code has been read.
            var ret = new OAuthDesktopAuthenticationResults { Success = false };
            var data = authenticationUriResult.GetQueryParameters();
            // An error key takes precedence, even if a code is also present.
            if (data.ContainsKey(Error))
            {
                ret.Error = data[Error];
                return ret;
            }

            // With neither error nor code present, the indexer throws KeyNotFoundException back to
            // GetOobToken's caller.
            ret.Code = data[Code];
            ret.Success = true;

            return ret;
        }
        #endregion Helpers

        #region Helper Class
        /// <summary>
        /// Holds the parse outcome of an out-of-band code response. It is internal to this client
        /// and never returned to callers.
        /// </summary>
        private class OAuthDesktopAuthenticationResults
        {
            public string Code { get; set; }
            public string Error { get; set; }
            public bool Success { get; set; }
        }
        #endregion Helper Class
    }
}
