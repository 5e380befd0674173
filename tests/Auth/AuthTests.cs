/*
 * Tests the sign-in dialog, the service catalog and the provider clients against one local sign-in
 * server. The server is started once for the whole class, with one application registered under
 * the id "app", its secret and a callback address. Most tests build a service with Service and run
 * it through SignIn. SignIn opens a dialog and pumps the host until one of three outcome events
 * fires, and the test then inspects that result, denial or exception. The constructor runs before
 * every test and restores the shared state: the setting that points clients at the server,
 * sign-ins allowed, and a wireless network. Tests that change any of these rely on that reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Authentication;
using Microsoft.Phone.Net.NetworkInformation;
using StandIn;
using Xunit;

namespace Auth.Tests
{
	// One class, so that the tests, which share the sign-in server setting, run one after another.
	public class AuthTests
	{
		/// <summary>
		/// The environment variable through which the clients find the server. The constructor sets
		/// it to the server's base address, and one test points it at an address that cannot be
		/// reached.
		/// </summary>
		private const string Setting = "SIGNIN_SERVER_ADDRESS";
		/// <summary>
		/// Static, so the server is created when the class is first used and all tests share it,
		/// together with the registration made in StartServer.
		/// </summary>
		private static readonly SignInServer Server = StartServer();

		private static SignInServer StartServer()
		{
			var server = new SignInServer();
			// Registers the id and secret that Service uses by default. A service with another id
			// or a wrong secret must be turned away, which DeniedSignInRaisesDenied checks.
			server.Register("app", "app-secret", server.BaseAddress + "callback");
			return server;
		}

		private static AuthenticationService Service(AuthenticationProviderEnum provider, string redirectUri = null)
		{
			// A null redirectUri falls back to the server's callback. The Google tests pass the
			// out-of-band URN instead to get code mode.
			return new AuthenticationService { Provider = provider, ClientId = "app", ClientSecret = "app-secret", RedirectUri = redirectUri ?? Server.BaseAddress + "callback" };
		}

		// Opens a dialog for the service on a page and lets the sign-in run; returns the event args it raised.
		private static EventArgs SignIn(AuthenticationService service)
		{
			// The handlers are attached before the service is set and the dialog opened, so an
			// outcome raised as soon as either happens is still caught.
			var dialog = new XamAccessControl();
			StandInHost.Start(dialog);
			EventArgs raised = null;
			// All three handlers write to the same variable. The caller tells the outcomes apart
			// by the type of the args, and a later event would overwrite an earlier one.
			dialog.AuthenticationCompleted += (s, e) => raised = e;
			dialog.AuthenticationDenied += (s, e) => raised = e;
			dialog.AuthenticationException += (s, e) => raised = e;
			dialog.AuthenticationService = service;
			dialog.IsOpen = true;
			Pump(() => raised != null);
			// Whatever the outcome, the dialog must have closed itself.
			Assert.False(dialog.IsOpen);
			return raised;
		}

		private static void Pump(Func<bool> done)
		{
			// At most 2000 rounds of draining queued host work with a 5 ms sleep, so roughly ten
			// seconds plus drain time. The loop stops as soon as done returns true.
			for (int i = 0; i < 2000 && !done(); i++)
			{
				StandInHost.Drain();
				Thread.Sleep(5);
			}
			// Checking once more after the loop turns a timeout into a test failure instead of a
			// silent return.
			Assert.True(done());
		}

		/// <summary>
		/// Depth-first search that tests the root first, then each child in index order. It returns
		/// the first match, or null when there is none.
		/// </summary>
		private static T Find<T>(DependencyObject root) where T : DependencyObject
		{
			if (root is T found) return found;
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
			{
				T child = Find<T>(VisualTreeHelper.GetChild(root, i));
				if (child != null) return child;
			}
			return null;
		}

		public AuthTests()
		{
			// xUnit creates a new instance for each test, so this resets whatever the previous
			// test changed.
			Environment.SetEnvironmentVariable(Setting, Server.BaseAddress);
			Server.DenySignIns(false);
			StandInHost.NetworkInterfaceType = NetworkInterfaceType.Wireless80211;
		}

		[Fact]
		public void CatalogListsServicesAndTapOpensDialogForIt()
		{
			var catalog = new XamAccessControlCatalog();
			catalog.AuthenticationServices.Add(Service(AuthenticationProviderEnum.Twitter));
			catalog.AuthenticationServices.Add(Service(AuthenticationProviderEnum.Facebook));
			AuthenticationCompletedEventArgs completed = null;
			catalog.AuthenticationCompleted += (s, e) => completed = e;
			StandInHost.Start(catalog);

			var items = Find<ItemsControl>(catalog);
			var dialog = Find<XamAccessControl>(catalog);
			// Maps each item container back to its service. The names must come out in the order
			// the services were added.
			Assert.Equal(new[] { "Twitter", "Facebook" }, Enumerable.Range(0, 2).Select(i => ((AuthenticationService)items.ItemContainerGenerator.ItemFromContainer(items.ItemContainerGenerator.ContainerFromIndex(i))).ProviderImplementation.Name));
			// Tapping the second container must open the catalog's dialog with the Facebook
			// service.
			StandInHost.Tap((UIElement)items.ItemContainerGenerator.ContainerFromIndex(1));

			Assert.True(dialog.IsOpen);
			Assert.Same(catalog.AuthenticationServices[1], dialog.AuthenticationService);
			// The catalog passes on the dialog's outcome: an OAuth 2 sign-in in token mode.
			Pump(() => completed != null);
			var result = completed.AuthenticationResult;
			Assert.StartsWith("t", result.AuthenticationToken);
			// The allowed range of 59 to 61 minutes absorbs the time the sign-in itself took.
			Assert.InRange(result.Expires, DateTime.UtcNow.AddMinutes(59), DateTime.UtcNow.AddMinutes(61));
			Assert.Equal(SignInServer.UserId, result.UserId);
			Assert.Equal(SignInServer.UserName, result.UserData["name"]);

			// The token joins a resource address that has a query of its own.
			string resource = Server.BaseAddress + "graph.facebook.com/me?fields=name";
			// .Result blocks until the request finishes. The page returned for the built address
			// must contain the user's name.
			using (var http = new HttpClient())
				Assert.Contains(SignInServer.UserName, http.GetStringAsync(result.AuthenticationService.ProviderImplementation.AuthenticationClient.GetAuthorizationQueryString(resource, result)).Result);
		}

		[Fact]
		public void OAuth1SignInGivesTokenAndSignsProtectedResources()
		{
			var service = Service(AuthenticationProviderEnum.Twitter);
			var result = Assert.IsType<AuthenticationCompletedEventArgs>(SignIn(service)).AuthenticationResult;

			// An OAuth 1 sign-in yields both a token and a token secret, unlike the OAuth 2
			// results.
			Assert.StartsWith("at", result.AuthenticationToken);
			Assert.NotEmpty(result.AuthenticationTokenSecret);
			Assert.Equal(SignInServer.UserId, result.UserId);
			Assert.Equal("standin", result.UserData["screen_name"]);
			Assert.Same(service, result.AuthenticationService);

			var client = service.ProviderImplementation.AuthenticationClient;
			// The client gets the application's id and secret before signing requests. OAuth 1
			// signatures combine these with the token secret.
			client.ApplicationSettings = new ApplicationSettings { ClientId = "app", ClientSecret = "app-secret", RedirectUri = service.RedirectUri };
			string resource = Server.BaseAddress + "api.twitter.com/1.1/account/verify_credentials.json?include_entities=true";
			using (var http = new HttpClient())
			{
				Assert.True(http.GetAsync(client.GetAuthorizationQueryString(resource, result)).Result.IsSuccessStatusCode);
				// Changing only the token secret must make the server reject the request, which
				// shows that the secret is part of the signature.
				result.AuthenticationTokenSecret = "wrong";
				Assert.False(http.GetAsync(client.GetAuthorizationQueryString(resource, result)).Result.IsSuccessStatusCode);
			}
		}

		[Fact]
		public void OAuth2SignInInCodeModeExchangesTheCode()
		{
			// The out-of-band redirect URN selects code mode, so the result comes only after the
			// code has been exchanged for a token.
			var result = Assert.IsType<AuthenticationCompletedEventArgs>(SignIn(Service(AuthenticationProviderEnum.Google, "urn:ietf:wg:oauth:2.0:oob"))).AuthenticationResult;

			Assert.StartsWith("t", result.AuthenticationToken);
			Assert.InRange(result.Expires, DateTime.UtcNow.AddMinutes(59), DateTime.UtcNow.AddMinutes(61));
			Assert.Equal(SignInServer.UserId, result.UserId);
			Assert.Equal("7", result.UserData["friends"]);
		}

		[Fact]
		public void DeniedSignInRaisesDenied()
		{
			// Every sign-in is refused until the flag is cleared below. Each provider reports the
			// denial in its own shape: "denied" for Twitter, "access_denied" with a description
			// for LiveId and Google.
			Server.DenySignIns(true);
			Assert.Equal("denied", Assert.IsType<AuthenticationDeniedEventArgs>(SignIn(Service(AuthenticationProviderEnum.Twitter))).AuthenticationDeniedResult.Error);
			var denied = Assert.IsType<AuthenticationDeniedEventArgs>(SignIn(Service(AuthenticationProviderEnum.LiveId))).AuthenticationDeniedResult;
			Assert.Equal("access_denied", denied.Error);
			Assert.Equal("The user denied access", denied.Description);
			Assert.Equal("access_denied", Assert.IsType<AuthenticationDeniedEventArgs>(SignIn(Service(AuthenticationProviderEnum.Google, "urn:ietf:wg:oauth:2.0:oob"))).AuthenticationDeniedResult.Error);
			// The provider's token endpoint refuses the code of a client with a wrong secret.
			Server.DenySignIns(false);
			var wrongSecret = Service(AuthenticationProviderEnum.Google, "urn:ietf:wg:oauth:2.0:oob");
			wrongSecret.ClientSecret = "wrong";
			// The error text carries the HTTP status of the failed code exchange.
			Assert.Contains("(400)", Assert.IsType<AuthenticationDeniedEventArgs>(SignIn(wrongSecret)).AuthenticationDeniedResult.Error);
			// The provider's page for an application it does not know.
			var unknown = new AuthenticationService { Provider = AuthenticationProviderEnum.Facebook, ClientId = "unknown", RedirectUri = Server.BaseAddress + "callback" };
			// An id the server never registered, with no secret set at all.
			Assert.Equal("invalid_client", Assert.IsType<AuthenticationDeniedEventArgs>(SignIn(unknown)).AuthenticationDeniedResult.Error);
		}

		[Fact]
		public void UnreachableNetworkRaisesExceptionWithItsMessage()
		{
			Environment.SetEnvironmentVariable(Setting, "http://127.0.0.1:1/");
			// With no network interface, both an OAuth 1 and an OAuth 2 provider fail with the
			// same message.
			StandInHost.NetworkInterfaceType = NetworkInterfaceType.None;
			Assert.Equal("The network is not available.", Assert.IsType<AuthenticationExceptionEventArgs>(SignIn(Service(AuthenticationProviderEnum.Twitter))).Exception.Message);
			Assert.Equal("The network is not available.", Assert.IsType<AuthenticationExceptionEventArgs>(SignIn(Service(AuthenticationProviderEnum.Facebook))).Exception.Message);

			// With the network back but the server unreachable, the failure comes from navigation.
			// Its message names the address built from the setting, the provider's path and the
			// client id.
			StandInHost.NetworkInterfaceType = NetworkInterfaceType.Wireless80211;
			Assert.StartsWith("Could not navigate to http://127.0.0.1:1/www.facebook.com/dialog/oauth?client_id=app&",
				Assert.IsType<AuthenticationExceptionEventArgs>(SignIn(Service(AuthenticationProviderEnum.Facebook))).Exception.Message);
		}

		[Fact]
		public void ValidateRefusesNonHttpUriAndNullValues()
		{
			// A client of a freshly built provider that belongs to no dialog.
			var client = new FacebookAuthenticationProvider().AuthenticationClient;
			// Settings are validated as soon as they are assigned. Every refusal, even a malformed
			// URI, is thrown as ArgumentNullException.
			var refused = Assert.Throws<ArgumentNullException>(() => client.ApplicationSettings = new ApplicationSettings { ClientId = "app", RedirectUri = "ftp://example.org/cb" });
			Assert.StartsWith("The URI 'ftp://example.org/cb' does not use the http or https protocol.", refused.Message);
			Assert.Equal("ClientId", Assert.Throws<ArgumentNullException>(() => client.ApplicationSettings = new ApplicationSettings { RedirectUri = "http://example.org/cb" }).ParamName);
			// A null entry in the scope list is refused as well.
			Assert.Throws<ArgumentNullException>(() => client.ApplicationSettings = new ApplicationSettings { ClientId = "app", RedirectUri = "http://example.org/cb", Scopes = new List<string> { null } });
			Assert.StartsWith("The URI 'not a uri' is not well formed.", Assert.Throws<ArgumentNullException>(() => client.ApplicationSettings = new ApplicationSettings { ClientId = "app", RedirectUri = "not a uri" }).Message);

			// The dialog reports refused settings with its exception event.
			Assert.IsType<ArgumentNullException>(Assert.IsType<AuthenticationExceptionEventArgs>(SignIn(Service(AuthenticationProviderEnum.Facebook, "ftp://example.org/cb"))).Exception);
		}
	}
}
