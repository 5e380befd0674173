// Stand-in for the sign-in services (Twitter's OAuth 1.0a, and the OAuth 2 services of Facebook, Live ID and Google):
// a small HTTP server on loopback that answers the same requests under "/{provider host}/{path}", approving every
// sign-in of its one user to a registered application unless a caller has asked it to deny them. Only for tests and the example.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace StandIn
{
	public sealed class SignInServer
	{
		public const string UserId = "4242";
		public const string UserName = "Stand-in User";

		private readonly HttpListener listener = new HttpListener();
		// client id -> its secret; client id -> its redirect address
		private readonly ConcurrentDictionary<string, string> clients = new ConcurrentDictionary<string, string>();
		private readonly ConcurrentDictionary<string, string> redirects = new ConcurrentDictionary<string, string>();
		// the OAuth1 nonces seen, each with its client
		private readonly ConcurrentDictionary<string, bool> nonces = new ConcurrentDictionary<string, bool>();
		// OAuth1 token -> its secret; request token -> its callback and, once authorized, its verifier
		private readonly ConcurrentDictionary<string, string> tokenSecrets = new ConcurrentDictionary<string, string>();
		private readonly ConcurrentDictionary<string, string> callbacks = new ConcurrentDictionary<string, string>();
		private readonly ConcurrentDictionary<string, string> verifiers = new ConcurrentDictionary<string, string>();
		// OAuth2 authorization code -> client id and redirect address; issued OAuth2 access tokens
		private readonly ConcurrentDictionary<string, string> codes = new ConcurrentDictionary<string, string>();
		private readonly ConcurrentDictionary<string, bool> accessTokens = new ConcurrentDictionary<string, bool>();
		private int issued;
		private volatile bool deny;

		/// <summary>Starts listening on a free loopback port.</summary>
		public SignInServer()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			this.BaseAddress = "http://127.0.0.1:" + port + "/";
			this.listener.Prefixes.Add(this.BaseAddress);
			this.listener.Start();
			new Thread(this.Listen) { IsBackground = true }.Start();
		}

		public string BaseAddress { get; }

		/// <summary>Registers an application with the services; an out-of-band redirect ("urn:...") is always allowed.</summary>
		public void Register(string clientId, string clientSecret, string redirectUri)
		{
			this.clients[clientId] = clientSecret;
			this.redirects[clientId] = redirectUri;
		}

		/// <summary>From now on the user denies (true) or approves (false) every sign-in.</summary>
		public void DenySignIns(bool value) { this.deny = value; }

		private void Listen()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = this.listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => this.Answer(context));
			}
		}

		private void Answer(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			Dictionary<string, string> query = Parse(request.Url.Query);
			string body;
			string location = null;
			int status = 200;
			if (request.HttpMethod == "POST")
			{
				using (var reader = new StreamReader(request.InputStream))
					status = this.ExchangeCode(Parse(reader.ReadToEnd()), out body);
			}
			else if (query.ContainsKey("oauth_signature"))
				status = this.AnswerSigned(request, query, out body);
			else if (query.ContainsKey("oauth_token"))
				status = this.AuthorizeOAuth1(query, out location, out body);
			else if (query.ContainsKey("response_type"))
				status = this.AuthorizeOAuth2(request, query, out location, out body);
			else if (query.ContainsKey("access_token"))
			{
				// the user's profile
				status = this.accessTokens.ContainsKey(query["access_token"]) ? 200 : 401;
				body = status == 200 ? "{\"id\":\"" + UserId + "\",\"name\":\"" + UserName + "\",\"verified\":true,\"friends\":7}" : "{\"error\":\"invalid_token\"}";
			}
			else
				body = "<html><body>Stand-in sign-in server</body></html>";

			context.Response.StatusCode = status;
			if (location != null)
				context.Response.RedirectLocation = location;
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		// OAuth1 request token, access token, or a protected resource, each signed
		private int AnswerSigned(HttpListenerRequest request, Dictionary<string, string> query, out string body)
		{
			body = "oauth_error_message=invalid signature";
			string token = query.TryGetValue("oauth_token", out string t) ? t : null;
			string tokenSecret = "";
			if (!query.TryGetValue("oauth_consumer_key", out string clientId) || !this.clients.TryGetValue(clientId, out string clientSecret)
				|| (token != null && !this.tokenSecrets.TryGetValue(token, out tokenSecret)) || !Verify(request, query, clientSecret, tokenSecret)
				|| !long.TryParse(query.TryGetValue("oauth_timestamp", out string timestamp) ? timestamp : "", out long seconds)
				|| Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - seconds) > 300
				|| !query.TryGetValue("oauth_nonce", out string nonce) || !this.nonces.TryAdd(clientId + "&" + nonce, true))
				return 401;

			string path = request.Url.AbsolutePath;
			if (path.EndsWith("/request_token"))
			{
				string requestToken = this.Issue("rt");
				this.callbacks[requestToken] = query.TryGetValue("oauth_callback", out string callback) ? callback : "";
				body = "oauth_token=" + requestToken + "&oauth_token_secret=" + this.tokenSecrets[requestToken] + "&oauth_callback_confirmed=true";
				return 200;
			}
			if (path.EndsWith("/access_token"))
			{
				if (token == null || !this.verifiers.TryRemove(token, out string verifier) || !query.TryGetValue("oauth_verifier", out string given) || given != verifier)
				{
					body = "oauth_error_message=invalid verifier";
					return 401;
				}
				this.tokenSecrets.TryRemove(token, out _);
				string accessToken = this.Issue("at");
				body = "oauth_token=" + accessToken + "&oauth_token_secret=" + this.tokenSecrets[accessToken] + "&user_id=" + UserId + "&screen_name=standin";
				return 200;
			}
			body = "{\"id\":\"" + UserId + "\",\"screen_name\":\"standin\"}";
			return token != null && token.StartsWith("at") ? 200 : 401;
		}

		// the OAuth1 authorize page: the user approves or denies at once, and the page sends the browser to the callback
		private int AuthorizeOAuth1(Dictionary<string, string> query, out string location, out string body)
		{
			location = null;
			body = "";
			string token = query["oauth_token"];
			if (!this.callbacks.TryRemove(token, out string callback))
				return 400;
			string separator = callback.Contains('?') ? "&" : "?";
			if (this.deny)
			{
				location = callback + separator + "denied=" + Uri.EscapeDataString(token);
				return 302;
			}
			string verifier = "v" + Interlocked.Increment(ref this.issued);
			this.verifiers[token] = verifier;
			location = callback + separator + "oauth_token=" + Uri.EscapeDataString(token) + "&oauth_verifier=" + verifier;
			return 302;
		}

		// the OAuth2 authorize page; an out-of-band redirect ("urn:...") goes to the "approval" page beside it, and an
		// unknown client or redirect to the "error" page beside it
		private int AuthorizeOAuth2(HttpListenerRequest request, Dictionary<string, string> query, out string location, out string body)
		{
			body = "";
			string given = query.TryGetValue("redirect_uri", out string r) ? r : "";
			string clientId = query.TryGetValue("client_id", out string c) ? c : "";
			string path = request.Url.AbsolutePath;
			string beside = this.BaseAddress.TrimEnd('/') + path.Substring(0, path.LastIndexOf('/') + 1);
			string redirect = given.StartsWith("urn:") ? beside + "approval" : given;
			string separator = redirect.Contains('?') ? "&" : "?";
			if (!this.redirects.TryGetValue(clientId, out string registered))
				location = beside + "error?error=invalid_client";
			else if (redirect == given && given != registered)
				location = beside + "error?error=invalid_request&error_description=redirect_uri+is+not+registered";
			else if (this.deny)
				location = redirect + separator + "error=access_denied&error_description=The+user+denied+access";
			else if (query["response_type"] == "code")
			{
				string code = "c" + Interlocked.Increment(ref this.issued);
				this.codes[code] = clientId + " " + given;
				location = redirect + separator + "code=" + code;
			}
			else
			{
				string token = "t" + Interlocked.Increment(ref this.issued);
				this.accessTokens[token] = true;
				location = redirect + "#access_token=" + token + "&expires_in=3600&token_type=bearer";
			}
			return 302;
		}

		// the OAuth2 token endpoint: an authorization code of a registered client for a token, with the redirect it was
		// issued for
		private int ExchangeCode(Dictionary<string, string> form, out string body)
		{
			body = "{\"error\":\"invalid_grant\"}";
			if (!form.TryGetValue("code", out string code) || !this.codes.TryRemove(code, out string issuedTo)
				|| !form.TryGetValue("client_id", out string clientId) || !form.TryGetValue("redirect_uri", out string redirect)
				|| issuedTo != clientId + " " + redirect
				|| !this.clients.TryGetValue(clientId, out string secret) || !form.TryGetValue("client_secret", out string given) || given != secret)
				return 400;
			string token = "t" + Interlocked.Increment(ref this.issued);
			this.accessTokens[token] = true;
			body = "{\"access_token\":\"" + token + "\",\"token_type\":\"Bearer\",\"expires_in\":3600,\"refresh_token\":\"r" + token + "\"}";
			return 200;
		}

		private string Issue(string prefix)
		{
			string token = prefix + Interlocked.Increment(ref this.issued);
			this.tokenSecrets[token] = "s" + Convert.ToHexString(RandomNumberGenerator.GetBytes(8));
			return token;
		}

		// checks an OAuth1 signature (RFC 5849 section 3.4) over the request as it arrived
		private static bool Verify(HttpListenerRequest request, Dictionary<string, string> query, string clientSecret, string tokenSecret)
		{
			string parameters = string.Join("&", query.Where(p => p.Key != "oauth_signature")
				.Select(p => new KeyValuePair<string, string>(Encode(p.Key), Encode(p.Value)))
				.OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
				.Select(p => p.Key + "=" + p.Value));
			string signatureBase = request.HttpMethod + "&" + Encode(request.Url.GetLeftPart(UriPartial.Path)) + "&" + Encode(parameters);
			byte[] key = Encoding.UTF8.GetBytes(Encode(clientSecret) + "&" + Encode(tokenSecret));
			byte[] data = Encoding.UTF8.GetBytes(signatureBase);
			string expected;
			switch (query.TryGetValue("oauth_signature_method", out string method) ? method : "")
			{
				case "HMAC-SHA1": expected = Convert.ToBase64String(HMACSHA1.HashData(key, data)); break;
				case "HMAC-SHA256": expected = Convert.ToBase64String(HMACSHA256.HashData(key, data)); break;
				case "PLAINTEXT": expected = Encoding.UTF8.GetString(key); break;
				default: return false;
			}
			return expected == query["oauth_signature"];
		}

		private static string Encode(string value)
		{
			var sb = new StringBuilder();
			foreach (byte b in Encoding.UTF8.GetBytes(value))
			{
				char c = (char)b;
				if (char.IsAsciiLetterOrDigit(c) || c == '-' || c == '.' || c == '_' || c == '~')
					sb.Append(c);
				else
					sb.Append('%').Append(b.ToString("X2"));
			}
			return sb.ToString();
		}

		private static Dictionary<string, string> Parse(string query)
		{
			var values = new Dictionary<string, string>();
			foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int equals = pair.IndexOf('=');
				values[WebUtility.UrlDecode(equals < 0 ? pair : pair.Substring(0, equals))] = equals < 0 ? "" : WebUtility.UrlDecode(pair.Substring(equals + 1));
			}
			return values;
		}
	}
}
