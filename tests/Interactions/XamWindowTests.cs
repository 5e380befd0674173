/*
 * Tests how a XamWindow opens, places itself, shows a watermark and closes on a page that
 * StandInHost.Start sets up around a root Grid. Each test opens or changes a window through its
 * properties and then calls StandInHost.Layout before checking positions, sizes or the visual
 * tree. The expected coordinates assume a 480 by 800 page. Taps and the back key are sent through
 * StandInHost. The last test also reads IsolatedStorageSettings, which a window writes to when it
 * has a key.
 */
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Infragistics.Controls.Interactions;
using Microsoft.Phone.Shell;
using Xunit;

namespace Tests.Interactions
{
	public class XamWindowTests
	{
		/// <summary>
		/// Gets the element's top-left corner in page coordinates by transforming the origin point.
		/// </summary>
		private static Point PositionOnPage(UIElement element, UIElement page)
		{
			return element.TransformToVisual(page).Transform(new Point(0, 0));
		}

		[Fact]
		public void OpensAtItsPositionOverAModalShadeAndClosesOnAnOutsideTap()
		{
			var root = new Grid();
			var page = StandInHost.Start(root);
			page.ApplicationBar = new ApplicationBar();
			var content = new Border { Width = 200, Height = 100 };
			var window = new XamWindow
			{
				Content = content,
				IsModal = true,
				IsAppBarHidden = true,
				IsClosedOnOutsideTap = true,
				HorizontalPosition = HorizontalPosition.Right,
				VerticalPosition = VerticalPosition.Bottom,
				HorizontalOffset = -10,
				VerticalOffset = -20,
			};
			window.IsOpen = true;
			StandInHost.Layout();

			// Right and Bottom alignment with negative offsets: x = 480 - 200 - 10 = 270 and y =
			// 800 - 100 - 20 = 680.
			Assert.Equal(new Point(480 - 200 - 10, 800 - 100 - 20), PositionOnPage(content, page));
			Assert.False(page.ApplicationBar.IsVisible);
			// Takes the first Rectangle under root as the modal shade and expects it to span the
			// full page width.
			Rectangle shade = Infragistics.XamVisualTreeHelper.FindVisualDescendant<Rectangle>(root);
			Assert.Equal(Visibility.Visible, shade.Visibility);
			Assert.Equal(480, shade.Width);

			// The point (300, 750) falls inside the content, which covers x 270 to 470 and y 680
			// to 780, so the window stays open. The point (20, 20) falls outside it, so the window
			// closes.
			StandInHost.TapAt(new Point(300, 750));
			Assert.True(window.IsOpen);
			StandInHost.TapAt(new Point(20, 20));
			StandInHost.Layout();
			Assert.False(window.IsOpen);
			Assert.True(page.ApplicationBar.IsVisible);
			// Closing removes everything the window added to root and shows the application bar
			// again.
			Assert.Empty(root.Children);
		}

		[Fact]
		public void AWindowAndAMessageBoxOpenedFromCodeShowTheTrialWatermarkWhileOpen()
		{
			var root = new Grid();
			var page = StandInHost.Start(root);
			// Searches again on every call, so each count reflects the tree as it is now.
			List<TextBlock> Watermarks() => Infragistics.XamVisualTreeHelper.FindAllVisualDescendantsByName<TextBlock>(root, Infragistics.TrialHelper.WatermarkName);
			var content = new Border { Width = 200, Height = 100 };
			var window = new XamWindow { Content = content, HorizontalPosition = HorizontalPosition.Right, IsOpen = true };
			StandInHost.Layout();
			// The watermark's top-left corner must lie inside the content's rectangle on the page.
			Assert.True(new Rect(PositionOnPage(content, page), content.RenderSize).Contains(PositionOnPage(Watermarks().Single(), page)));

			window.IsOpen = false;
			StandInHost.Layout();
			Assert.Empty(Watermarks());
			var text = new XamWindow { Content = "Text", IsOpen = true };
			StandInHost.Layout();
			Assert.Single(Watermarks());
			text.IsOpen = false;
			// The text window is closed with no layout before Show, and exactly one watermark is
			// expected after the next layout.
			XamMessageBox.Show("Title", "Message", null, new XamMessageBoxCommand("Ok", () => { }));
			StandInHost.Layout();
			Assert.Single(Watermarks());
		}

		[Fact]
		public void AFullScreenWindowFillsThePageAndTheBackKeyClosesIt()
		{
			var root = new Grid();
			var page = StandInHost.Start(root);
			var content = new Border { Width = 200, Height = 100 };
			var window = new XamWindow { Content = content, IsFullScreen = true };
			bool closedOnBack = false;
			window.CloseOnBackButton += (s, e) => closedOnBack = true;
			window.IsOpen = true;
			StandInHost.Layout();
			Assert.Equal(new Point(0, 0), PositionOnPage(content, page));
			// Full screen stretches the content to the page size and ignores its own 200 by 100.
			Assert.Equal(new Size(480, 800), content.RenderSize);

			// BackKey returns true when an open window takes the key. The second call returns
			// false because nothing is open.
			Assert.True(StandInHost.BackKey());
			StandInHost.Layout();
			Assert.False(window.IsOpen);
			Assert.True(closedOnBack);
			Assert.Empty(root.Children);
			Assert.False(StandInHost.BackKey());
		}

		[Fact]
		public void AWindowClosedBeforeItsOpeningRanStaysClosedAndOpensAndClosesLater()
		{
			var root = new Grid();
			StandInHost.Start(root);
			var content = new Border { Width = 120, Height = 80 };
			// Returns root while the content sits under it in the visual tree, and null otherwise.
			Grid Page() => Infragistics.Controls.Primitives.PresentationUtilities.GetVisualAncestor<Grid>(content, g => g == root, null);
			var window = new XamWindow { Content = content, IsOpen = true };
			// Closing before any layout ran leaves the content unattached.
			window.IsOpen = false;
			StandInHost.Layout();
			Assert.Null(Page());

			window.IsOpen = true;
			StandInHost.Layout();
			Assert.Same(root, Page());
			window.IsOpen = false;
			StandInHost.Layout();
			Assert.Null(Page());

			// Other content shown at the next opening keeps its own size.
			var other = new Border { Width = 60, Height = 40 };
			window.Content = other;
			window.IsOpen = true;
			StandInHost.Layout();
			// The new content is not stretched to the old content's size.
			Assert.Equal(new Size(60, 40), other.RenderSize);
		}

		[Fact]
		public void AWindowOpenedFromCodeKeepsItsContentWhenMovedOrMadeFullScreenWhileOpen()
		{
			var root = new Grid();
			var page = StandInHost.Start(root);
			var content = new Border { Width = 120, Height = 80 };
			var window = new XamWindow { Content = content, HorizontalPosition = HorizontalPosition.Left, VerticalPosition = VerticalPosition.Center, HorizontalOffset = 15, VerticalOffset = 5 };
			window.IsOpen = true;
			StandInHost.Layout();
			// Left with offset 15 gives x = 15. Vertical centring gives y = (800 - 80) / 2 + 5 =
			// 365.
			Assert.Equal(new Point(15, 365), PositionOnPage(content, page));

			window.HorizontalPosition = HorizontalPosition.Center;
			window.VerticalPosition = VerticalPosition.Top;
			StandInHost.Layout();
			// The offsets still apply after the move: x = (480 - 120) / 2 + 15 = 195 and y = 0 + 5
			// = 5.
			Assert.Equal(new Point(195, 5), PositionOnPage(content, page));
			Assert.Same(root, Infragistics.Controls.Primitives.PresentationUtilities.GetVisualAncestor<Grid>(content, g => g == root, null));

			window.IsFullScreen = true;
			StandInHost.Layout();
			Assert.Equal(new Point(0, 0), PositionOnPage(content, page));
			Assert.Equal(new Size(480, 800), content.RenderSize);
			window.IsFullScreen = false;
			StandInHost.Layout();
			Assert.Equal(new Point(195, 5), PositionOnPage(content, page));
			// Leaving full screen brings back the earlier position and the content's own size.
			Assert.Equal(new Size(120, 80), content.RenderSize);
		}

		[Fact]
		public void AWindowDismissedUnderItsKeyStaysClosedUnlessForced()
		{
			var root = new Grid();
			StandInHost.Start(root);
			// Setting ShowAgain to false on a keyed window stores false under that key, even
			// though the window never opens.
			new XamWindow { UniqueKey = "dismissed", ShowAgain = false };
			Assert.False((bool)IsolatedStorageSettings.ApplicationSettings["dismissed"]);

			var window = new XamWindow { Content = new Border { Width = 10, Height = 10 }, UniqueKey = "dismissed" };
			window.IsOpen = true;
			StandInHost.Layout();
			// A window whose key holds false refuses to open and adds nothing to root.
			Assert.False(window.IsOpen);
			Assert.Empty(root.Children);

			// ForceShowAgain opens it anyway but leaves ShowAgain false.
			window.ForceShowAgain = true;
			window.IsOpen = true;
			StandInHost.Layout();
			Assert.True(window.IsOpen);
			Assert.False(window.ShowAgain);
			Assert.NotEmpty(root.Children);

			// With an empty key, nothing is written to the settings.
			new XamWindow { UniqueKey = "", ShowAgain = false };
			Assert.False(IsolatedStorageSettings.ApplicationSettings.Contains(""));
		}
	}
}
