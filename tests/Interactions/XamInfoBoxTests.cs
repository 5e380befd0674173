/*
 * Checks where an info box opens relative to its anchor element, and how its outline and pointer
 * are built. Open places a 100 by 40 anchor on a canvas and opens a box with 150 by 60 content
 * against it. After laying the page out, it returns the box and anchor bounds in page coordinates,
 * the first figure of the outline path and the separate pointer path.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Infragistics.Controls.Interactions;
using Xunit;

namespace Tests.Interactions
{
	public class XamInfoBoxTests
	{
		private static (Rect box, Rect anchor, PathFigure outline, Path pointer) Open(double anchorTop, Placement placement, PointerShape shape, double anchorLeft = 190)
		{
			var canvas = new Canvas();
			var anchor = new Border { Width = 100, Height = 40 };
			Canvas.SetLeft(anchor, anchorLeft);
			Canvas.SetTop(anchor, anchorTop);
			canvas.Children.Add(anchor);
			var root = new Grid();
			root.Children.Add(canvas);
			var page = StandInHost.Start(root);
			var box = new XamInfoBox
			{
				Content = new Border { Width = 150, Height = 60 },
				RelativeToElement = anchor,
				RelativeToElementPlacement = placement,
				PointerShape = shape,
			};
			box.IsOpen = true;
			StandInHost.Layout();
			StandInHost.Layout();

			// The paths are taken in visual-tree order: the first is the box outline and the
			// second is the pointer, so a change in template order would swap them.
			Path[] paths = Infragistics.XamVisualTreeHelper.FindAllVisualDescendantsByName<Path>(root, "").ToArray();
			// The box's bounds are read from the outline path's grandparent element.
			var wrapper = (FrameworkElement)VisualTreeHelper.GetParent(VisualTreeHelper.GetParent(paths[0]));
			Point boxAt = wrapper.TransformToVisual(page).Transform(new Point(0, 0));
			Point anchorAt = anchor.TransformToVisual(page).Transform(new Point(0, 0));
			return (new Rect(boxAt, new Size(wrapper.ActualWidth, wrapper.ActualHeight)), new Rect(anchorAt, new Size(100, 40)),
				((PathGeometry)paths[0].Data).Figures[0], paths[1]);
		}

		[Fact]
		public void StaysOnThePreferredSideWhenItFitsAndMovesToTheOtherSideWhenNot()
		{
			var (box, anchor, _, _) = Open(400, Placement.Top, PointerShape.StraightPointer);
			Assert.True(box.Bottom < anchor.Top, box + " above " + anchor);
			// The horizontal centres are compared at zero decimal places, so they must agree once
			// rounded.
			Assert.Equal(anchor.Left + anchor.Width / 2, box.Left + box.Width / 2, 0);

			(box, anchor, _, _) = Open(10, Placement.Top, PointerShape.StraightPointer);
			Assert.True(box.Top > anchor.Bottom, box + " below " + anchor);
		}

		/// <summary>
		/// Each row gives the segment count expected in the outline's first figure, and whether the
		/// pointer is drawn as its own path; only the two disconnected shapes give that path Data.
		/// </summary>
		[Theory]
		[InlineData(PointerShape.StraightPointer, 9, false)]
		[InlineData(PointerShape.CurlyPointer, 9, false)]
		[InlineData(PointerShape.TagPointer, 6, false)]
		[InlineData(PointerShape.DisconnectedTrianglePointer, 8, true)]
		[InlineData(PointerShape.DisconnectedArrowHeadPointer, 8, true)]
		public void BuildsTheOutlineWithEachPointerShape(PointerShape shape, int segments, bool apart)
		{
			var (_, _, outline, pointer) = Open(400, Placement.Top, shape);
			Assert.Equal(segments, outline.Segments.Count);
			Assert.Equal(apart, pointer.Data != null);
		}

		[Fact]
		public void ATagPointerTowardACornerLeavesTheOutlineWhole()
		{
			// An anchor partly above and left of the page puts the target by the box's top-left corner.
			var (_, _, outline, _) = Open(-30, Placement.Top, PointerShape.TagPointer, -90);
			// Eight segments here, against six for a tag pointer at the centred position, so near
			// a corner the pointer is not cut into the outline.
			Assert.Equal(8, outline.Segments.Count);
		}
	}
}
