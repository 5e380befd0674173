// Stand-in for the Windows Phone 8 web browser control and network information (Microsoft.Phone.Controls.WebBrowser,
// Microsoft.Phone.Net.NetworkInformation) and the navigation events they raise. The browser loads pages over real
// HTTP and follows redirects itself, raising Navigating for each address (a handler may cancel), then Navigated for
// the page it lands on, or NavigationFailed. Its events are raised on the dispatcher. Nothing is shown.
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Net.NetworkInformation;

namespace System.Windows.Navigation
{
	public partial class NavigationEventArgs : EventArgs
	{
		public NavigationEventArgs(Uri uri) { this.Uri = uri; }
		public Uri Uri { get; }
	}

	public partial class NavigationFailedEventArgs : EventArgs
	{
		public NavigationFailedEventArgs(Uri uri, Exception exception) { this.Uri = uri; this.Exception = exception; }
		public Uri Uri { get; }
		public Exception Exception { get; }
	}

	public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
}

namespace Microsoft.Phone.Controls
{
	public partial class NavigatingEventArgs : CancelEventArgs
	{
		public NavigatingEventArgs(Uri uri) { this.Uri = uri; }
		public Uri Uri { get; }
	}

	public partial class WebBrowser : Control
	{
		private static readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds(20) };
		private int navigation;

		public event EventHandler<NavigatingEventArgs> Navigating;
		public event EventHandler<NavigationEventArgs> Navigated;
		public event NavigationFailedEventHandler NavigationFailed;

		/// <summary>Starts loading the page; a later Navigate abandons this one.</summary>
		public void Navigate(Uri uri)
		{
			int id = Interlocked.Increment(ref this.navigation);
			this.Dispatcher.BeginInvoke(() => this.Load(uri, id));
		}

		private void Load(Uri uri, int id)
		{
			var navigating = new NavigatingEventArgs(uri);
			this.Navigating?.Invoke(this, navigating);
			if (navigating.Cancel) return;
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage response = await Http.GetAsync(uri))
					{
						await response.Content.ReadAsStringAsync();
						Uri location = response.Headers.Location;
						bool redirect = (int)response.StatusCode / 100 == 3 && location != null;
						this.Dispatcher.BeginInvoke(() =>
						{
							if (id != this.navigation) return;
							if (redirect)
							{
								this.Load(new Uri(uri, location), id);
								return;
							}
							this.Navigated?.Invoke(this, new NavigationEventArgs(uri));
						});
					}
				}
				catch (Exception ex)
				{
					this.Dispatcher.BeginInvoke(() =>
					{
						if (id == this.navigation) this.NavigationFailed?.Invoke(this, new NavigationFailedEventArgs(uri, ex));
					});
				}
			});
		}
	}
}

namespace Microsoft.Phone.Net.NetworkInformation
{
	public enum NetworkInterfaceType { None = 0, Wireless80211 = 71 }

	public partial class NetworkInterface
	{
		/// <summary>The phone's connection, as the host says (<see cref="StandInHost.NetworkInterfaceType"/>).</summary>
		public static NetworkInterfaceType NetworkInterfaceType { get { return StandInHost.NetworkInterfaceType; } }
	}
}

namespace System.Windows
{
	public static partial class StandInHost
	{
		/// <summary>The phone's connection; None plays a phone without network.</summary>
		public static NetworkInterfaceType NetworkInterfaceType { get; set; } = NetworkInterfaceType.Wireless80211;
	}
}
