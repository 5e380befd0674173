/*
 * Puts a rating and an anchor border on the page, opens an info box placed above the anchor and a
 * window at the bottom right, and shows a message box with two commands that write to a captured
 * local. The returned action runs after layout, measures positions in the root visual's
 * coordinates, taps the message box's first command button, and checks that the box has closed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics;
using Infragistics.Controls.Interactions;

/// <summary>A rating, a window, an info box and a message box on the page.</summary>
static class InteractionsExample
{
	public static Action Add(Panel page)
	{
		var rating = new XamRating { Rating = 3.4, RatingDisplayPrecision = RatingPrecision.Half };
		page.Children.Add(rating);

		// The top margin of 300 pushes the anchor down, which leaves room above it for the info
		// box.
		var anchor = new Border { Width = 100, Height = 40, Margin = new Thickness(0, 300, 0, 0) };
		page.Children.Add(anchor);
		var infoContent = new Border { Width = 150, Height = 60 };
		var infoBox = new XamInfoBox { Content = infoContent, RelativeToElement = anchor, RelativeToElementPlacement = Placement.Top };
		// Neither the info box nor the window is added to the page; both are opened through
		// IsOpen.
		infoBox.IsOpen = true;

		var windowContent = new Border { Width = 200, Height = 100 };
		var window = new XamWindow { Content = windowContent, HorizontalPosition = HorizontalPosition.Right, VerticalPosition = VerticalPosition.Bottom };
		window.IsOpen = true;

		// Starts as "none", so the printed line shows when no command ran.
		string command = "none";
		XamMessageBox.Show("Save", "Save the changes?", null, new XamMessageBoxCommand("Yes", () => command = "Yes"), new XamMessageBoxCommand("No", () => command = "No"));

		return () =>
		{
			UIElement frame = Application.Current.RootVisual;
			// Exactly one StackPanel inside the rating must have a clip, or Single throws.
			var clip = (RectangleGeometry)XamVisualTreeHelper.FindAllVisualDescendantsByName<StackPanel>(rating, "").Single(p => p.Clip != null).Clip;
			Console.WriteLine("XamRating: rating 3.4 at half precision shows " + clip.Rect.Width / 40 + " of " + rating.RatingItems.Count + " items; " + (XamVisualTreeHelper.FindAllVisualDescendantsByName<TextBlock>(rating, TrialHelper.WatermarkName).Any() ? "trial watermark shown" : "no watermark"));
			// Each position is the element's top-left corner translated into the root visual's
			// coordinates.
			Point windowAt = windowContent.TransformToVisual(frame).Transform(new Point(0, 0));
			Console.WriteLine("XamWindow: open=" + window.IsOpen + ", 200x100 content at bottom right: " + windowAt);
			Point boxAt = infoContent.TransformToVisual(frame).Transform(new Point(0, 0));
			Point anchorAt = anchor.TransformToVisual(frame).Transform(new Point(0, 0));
			// The box counts as above the anchor when its 60-high content ends before the anchor's
			// top, so content at y=220 ends at 280, which is less than 300.
			Console.WriteLine("XamInfoBox: open=" + infoBox.IsOpen + ", content at " + boxAt + ", above its element at " + anchorAt + ": " + (boxAt.Y + 60 < anchorAt.Y));
			// The buttons are collected before the tap and reused to print their Content after the
			// box is gone.
			var buttons = XamVisualTreeHelper.FindAllVisualDescendantsByName<Button>(frame, "commandButton");
			StandInHost.Tap(buttons[0]);
			// Layout runs after the tap so that the closed box has left the visual tree before the
			// second search.
			StandInHost.Layout();
			Console.WriteLine("XamMessageBox: buttons " + string.Join("/", buttons.Select(b => b.Content)) + ", tapped the first: ran " + command + ", box closed: " + !XamVisualTreeHelper.FindAllVisualDescendantsByName<Button>(frame, "commandButton").Any());
		};
	}
}
