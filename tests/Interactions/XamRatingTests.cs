/*
 * Checks the rating control by reading the clip of the one StackPanel inside it that has a clip,
 * which marks the filled part of the items. Show hosts the control and lays it out; the tests then
 * tap items, or set Rating under different precision and selection modes, and compare the clip
 * rectangle.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Interactions;
using Xunit;

namespace Tests.Interactions
{
	public class XamRatingTests
	{
		private static XamRating Show(XamRating rating)
		{
			var root = new StackPanel();
			root.Children.Add(rating);
			StandInHost.Start(root);
			StandInHost.Layout();
			return rating;
		}

		private static Rect Clip(XamRating rating)
		{
			var panels = Infragistics.XamVisualTreeHelper.FindAllVisualDescendantsByName<StackPanel>(rating, "");
			// Single requires that exactly one panel inside the control carries a clip.
			return ((RectangleGeometry)panels.Single(p => p.Clip != null).Clip).Rect;
		}

		[Fact]
		public void ATapVotesRaisesRatedAndUpdatesCountAndAverage()
		{
			var rating = Show(new XamRating());
			var votes = new List<RatedEventArgs>();
			rating.Rated += (s, e) => votes.Add(e);
			List<RatingItem> items = Infragistics.XamVisualTreeHelper.FindAllVisualDescendantsByName<RatingItem>(rating, "");

			StandInHost.Tap(items[3]);
			StandInHost.Tap(items[1]);
			StandInHost.Layout();

			// Tapping items[3] and then items[1] votes 4 and then 2; the count becomes 2 and the
			// average (4 + 2) / 2 = 3.
			Assert.Equal(new[] { 4.0, 2.0 }, votes.Select(v => v.NewRating));
			Assert.Equal(4.0, votes[1].PreviousRating);
			Assert.Equal(2.0, rating.Rating);
			Assert.Equal(2, rating.RatingCount);
			Assert.Equal(3.0, rating.RatingAverage);
			// A rating of 2 clips to 80 wide, which is 40 per item in this layout; 75 is the clip
			// height.
			Assert.Equal(new Rect(0, 0, 80, 75), Clip(rating));
		}

		/// <summary>
		/// With Rating 3.4 at 40 per item, Exact clips 3.4 × 40 = 136, Half rounds to 3.5 for 140,
		/// and Whole rounds to 3 for 120. SingleItem shows one item's part only: Half shows half of
		/// the fourth item, from x = 120 with width 20, and Whole shows the third item, from x = 80
		/// with width 40.
		/// </summary>
		[Theory]
		[InlineData(RatingPrecision.Exact, SelectionMode.AllToSelection, 0, 136)]
		[InlineData(RatingPrecision.Half, SelectionMode.AllToSelection, 0, 140)]
		[InlineData(RatingPrecision.Whole, SelectionMode.AllToSelection, 0, 120)]
		[InlineData(RatingPrecision.Half, SelectionMode.SingleItem, 120, 20)]
		[InlineData(RatingPrecision.Whole, SelectionMode.SingleItem, 80, 40)]
		public void PrecisionAndSelectionModeShapeWhatIsShown(RatingPrecision precision, SelectionMode mode, double x, double width)
		{
			var rating = Show(new XamRating { Rating = 3.4, RatingDisplayPrecision = precision, SelectionMode = mode });
			Rect clip = Clip(rating);
			Assert.Equal(x, clip.X, 6);
			Assert.Equal(width, clip.Width, 6);
		}
	}
}
