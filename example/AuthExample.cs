/*
 * Builds a sign-in catalog of three services that all use one client registration on a
 * SignInServer, and returns an action that runs each service's sign-in in turn. The server's base
 * address is also put in an environment variable, which Describe reads back when it signs an API
 * call. For each service the action subscribes to the catalog's three outcome events, taps that
 * service's item container, and pumps the dispatcher until one handler writes a line or the wait
 * runs out, then unsubscribes.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Authentication;
using StandIn;

/// <summary>
/// Adds a sign-in catalog of three services to the page, with the setting pointing them at the stand-in sign-in
/// server; the action taps each service and prints what its sign-in gave.
/// </summary>
static class AuthExample
{
	public static Action Add(Panel page)
	{
		// The registration has to exist before any tap, because every service sends this client id
		// and secret and most use the callback address.
		SignInServer server = new SignInServer();
		server.Register("example-app", "example-secret", server.BaseAddress + "callback");
		Environment.SetEnvironmentVariable("SIGNIN_SERVER_ADDRESS", server.BaseAddress);

		XamAccessControlCatalog catalog = new XamAccessControlCatalog();
		catalog.AuthenticationServices.Add(Service(AuthenticationProviderEnum.Twitter, server.BaseAddress + "callback"));
		catalog.AuthenticationServices.Add(Service(AuthenticationProviderEnum.Facebook, server.BaseAddress + "callback"));
		// Google is the one service whose redirect URI differs from the registered callback
		// address.
		catalog.AuthenticationServices.Add(Service(AuthenticationProviderEnum.Google, "urn:ietf:wg:oauth:2.0:oob"));
		page.Children.Add(catalog);

		return () =>
		{
			// The items control is searched for only when the action runs, because its item
			// containers exist only after layout.
			ItemsControl items = Find<ItemsControl>(catalog);
			Console.WriteLine("XamAccessControlCatalog: " + string.Join(", ", catalog.AuthenticationServices.Select(s => s.ProviderImplementation.Name + " (" + s.ProviderImplementation.Description + ")")));
			for (int i = 0; i < catalog.AuthenticationServices.Count; i++)
			{
				string line = null;
				// Each outcome handler sets line, and that ends the wait loop below; line is
				// declared inside the loop, so each service gets its own.
				EventHandler<AuthenticationCompletedEventArgs> completed = (s, e) => line = Describe(e.AuthenticationResult);
				EventHandler<AuthenticationDeniedEventArgs> denied = (s, e) => line = "denied: " + e.AuthenticationDeniedResult.Error;
				EventHandler<AuthenticationExceptionEventArgs> failed = (s, e) => line = "failed: " + e.Exception.Message;
				catalog.AuthenticationCompleted += completed;
				catalog.AuthenticationDenied += denied;
				catalog.AuthenticationException += failed;
				StandInHost.Tap((UIElement)items.ItemContainerGenerator.ContainerFromIndex(i));
				// Waits at most 2000 rounds of 5 ms, about 10 seconds, draining the dispatcher
				// each round; if line is still null after that, the service is reported as not
				// finished.
				for (int wait = 0; wait < 2000 && line == null; wait++)
				{
					StandInHost.Drain();
					Thread.Sleep(5);
				}
				// The handlers are removed so that the next service's events do not also run this
				// round's handlers.
				catalog.AuthenticationCompleted -= completed;
				catalog.AuthenticationDenied -= denied;
				catalog.AuthenticationException -= failed;
				Console.WriteLine("XamAccessControl: " + catalog.AuthenticationServices[i].ProviderImplementation.Name + " sign-in " + (line ?? "did not finish"));
			}
		};
	}

	/// <summary>
	/// Only the provider and the redirect address vary; the client id and secret match the server
	/// registration.
	/// </summary>
	static AuthenticationService Service(AuthenticationProviderEnum provider, string redirectUri)
	{
		return new AuthenticationService { Provider = provider, ClientId = "example-app", ClientSecret = "example-secret", RedirectUri = redirectUri };
	}

	// The user, token and expiry; for OAuth1, whether the server accepts an API address signed with the token.
	static string Describe(AuthenticationResult result)
	{
		// Uses the "name" field if present, otherwise "screen_name"; an Expires of
		// default(DateTime) prints as never, otherwise as whole minutes from now, so an expiry
		// 59.6 minutes ahead prints 60 min.
		string text = "completed: user " + result.UserId + " (" + (result.UserData.ContainsKey("name") ? result.UserData["name"] : result.UserData["screen_name"])
			+ "), token " + result.AuthenticationToken + ", expires " + (result.Expires == default(DateTime) ? "never" : "in " + Math.Round((result.Expires - DateTime.UtcNow).TotalMinutes) + " min");
		// Only results that carry a token secret go on to the signed call.
		if (result.AuthenticationTokenSecret == null)
			return text;
		IAuthenticationClient client = result.AuthenticationService.ProviderImplementation.AuthenticationClient;
		// The client gets the same id, secret and redirect address as the service before it signs
		// anything.
		client.ApplicationSettings = new ApplicationSettings { ClientId = "example-app", ClientSecret = "example-secret", RedirectUri = result.AuthenticationService.RedirectUri };
		// The call address sits under the server's base address, and the client adds a query
		// string signed with the result's token.
		string address = client.GetAuthorizationQueryString(Environment.GetEnvironmentVariable("SIGNIN_SERVER_ADDRESS") + "api.twitter.com/1.1/account/verify_credentials.json", result);
		// The request blocks on Result, so a slow server holds up the report.
		using (HttpClient http = new HttpClient())
			return text + ", signed API call " + (http.GetAsync(address).Result.IsSuccessStatusCode ? "accepted" : "refused");
	}

	/// <summary>
	/// Depth-first search: returns the root if it is a T, otherwise the first match in child order,
	/// or null if there is none.
	/// </summary>
	static T Find<T>(DependencyObject root) where T : DependencyObject
	{
		if (root is T found) return found;
		for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
		{
			T child = Find<T>(VisualTreeHelper.GetChild(root, i));
			if (child != null) return child;
		}
		return null;
	}
}
