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

			Assert.Equal(new Point(480 - 200 - 10, 800 - 100 - 20), PositionOnPage(content, page));
			Assert.False(page.ApplicationBar.IsVisible);
			Rectangle shade = Infragistics.XamVisualTreeHelper.FindVisualDescendant<Rectangle>(root);
			Assert.Equal(Visibility.Visible, shade.Visibility);
			Assert.Equal(480, shade.Width);

			StandInHost.TapAt(new Point(300, 750));
			Assert.True(window.IsOpen);
			StandInHost.TapAt(new Point(20, 20));
			StandInHost.Layout();
			Assert.False(window.IsOpen);
			Assert.True(page.ApplicationBar.IsVisible);
			Assert.Empty(root.Children);
		}
	}
}
