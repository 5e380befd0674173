/*
 * Builds bullet graphs and segmented displays in the host, then checks the positions, lit segments
 * and automation values read from the visual tree and the automation peers. Graph sets up a
 * horizontal 0 to 300 scale on which expected pixel positions equal the values. Display lights
 * segments with one red brush, which Lit compares by reference to tell lit from unlit. Every setup
 * runs Start, Drain and Layout, in that order, before anything is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.AutomationPeers;
using Xunit;

namespace Tests.BulletGraph
{
	public class BulletGraphTests
	{
		/// <summary>
		/// A lazy depth-first walk that yields each descendant, never the root, with every parent
		/// before its own children.
		/// </summary>
		static IEnumerable<T> Descendants<T>(DependencyObject root) where T : DependencyObject
		{
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(root, i);
				if (child is T t)
					yield return t;
				foreach (T d in Descendants<T>(child))
					yield return d;
			}
		}

		// A scale 0-300 that is 300 pixels wide maps each value onto the same pixel.
		static (XamBulletGraph, QuantitativeScale) Graph()
		{
			XamBulletGraph graph = new XamBulletGraph { Width = 324, Height = 80 };
			QuantitativeScale scale = new QuantitativeScale { Minimum = 0, Maximum = 300, Interval = 50 };
			foreach (double v in new[] { 150.0, 225, 300 })
				scale.Ranges.Add(new QualitativeRange { Value = v });
			// The format adds a K to each number, giving labels such as "50K".
			scale.LabelGroup.StringFormat = "{0}K";
			graph.Scale = scale;
			graph.FeaturedMeasures.Add(new FeaturedMeasure { Value = 270 });
			// The marker is centred on its value: 250 − 4/2 puts its left edge at 248, and setting
			// 200 later gives 198.
			graph.ComparativeMeasures.Add(new ComparativeMeasure { Value = 250, Width = 4 });
			StandInHost.Start(graph);
			StandInHost.Drain();
			StandInHost.Layout();
			return (graph, scale);
		}

		[Fact]
		public void BulletGraphPlacesRangesMeasuresTicksAndLabelsOnTheScale()
		{
			var (graph, scale) = Graph();
			// Every range starts at 0 and is as wide as its value.
			Assert.Equal(new[] { 150.0, 225, 300 }, scale.Ranges.Select(r => r.Width).OrderBy(w => w));
			Assert.All(scale.Ranges, r => Assert.Equal(0, Canvas.GetLeft(r)));
			FeaturedMeasure featured = graph.FeaturedMeasures[0];
			Assert.Equal((0.0, 270.0), (Canvas.GetLeft(featured), featured.Width));
			ComparativeMeasure target = graph.ComparativeMeasures[0];
			Assert.Equal(248, Canvas.GetLeft(target));

			List<BulletGraphTickMark> ticks = Descendants<BulletGraphTickMark>(scale.TickMarkGroup).ToList();
			// A tick's centre is its left edge plus half its width.
			Assert.Equal(new[] { 0.0, 50, 100, 150, 200, 250, 300 }, ticks.Select(t => Canvas.GetLeft(t) + t.Width / 2));

			List<Infragistics.Controls.Charts.Label> labels = Descendants<Infragistics.Controls.Charts.Label>(scale.LabelGroup).ToList();
			Assert.Equal(new[] { "0K", "50K", "100K", "150K", "200K", "250K", "300K" }, labels.Select(l => l.Text));
			Panel panel = (Panel)VisualTreeHelper.GetParent(labels[2]);
			Point p = labels[2].TransformToVisual(panel).Transform(new Point(labels[2].RenderSize.Width / 2, 0));
			// The third label's centre, measured in its panel, must sit at 100 to six decimal
			// places.
			Assert.Equal(100, p.X, 6);
		}

		[Fact]
		public void AVerticalScalePutsTicksAndLabelsAlongY()
		{
			// 200 units over 400 pixels gives 2 pixels a unit. With no inner margin, 100 lands at
			// y 300.
			QuantitativeScale scale = new QuantitativeScale { Minimum = 50, Maximum = 250, Interval = 50, Orientation = Orientation.Vertical };
			XamBulletGraph graph = new XamBulletGraph { Width = 80, Height = 400, InnerMargin = new Thickness(0), Scale = scale };
			StandInHost.Start(graph);
			StandInHost.Drain();
			StandInHost.Layout();
			// The scale grows upward, 2 pixels a unit: 50 at the bottom (y 400), 250 at the top.
			double[] at = { 400, 300, 200, 100, 0 };
			// A tick's centre is its top plus half its height.
			Assert.Equal(at, Descendants<BulletGraphTickMark>(scale.TickMarkGroup).Select(t => Canvas.GetTop(t) + t.Height / 2));
			List<Infragistics.Controls.Charts.Label> labels = Descendants<Infragistics.Controls.Charts.Label>(scale.LabelGroup).ToList();
			Panel panel = (Panel)VisualTreeHelper.GetParent(labels[0]);
			Assert.Equal(at, labels.Select(l => Math.Round(l.TransformToVisual(panel).Transform(new Point(0, l.RenderSize.Height / 2)).Y, 6)));
		}

		[Fact]
		public void ReplacingTheScaleMovesTheMeasuresOntoTheNewOne()
		{
			var (graph, scale) = Graph();
			// The new scale covers twice the range, so the measure of 270 now spans 135 pixels.
			QuantitativeScale other = new QuantitativeScale { Minimum = 0, Maximum = 600 };
			graph.Scale = other;
			StandInHost.Layout();
			// The old scale is detached from the graph.
			Assert.Null(scale.Parent);
			Assert.Equal(135, graph.FeaturedMeasures[0].Width);
		}

		[Fact]
		public void AnInvertedScaleStillEndsItsLabelLoop()
		{
			// With the minimum above the maximum, ActualInterval must still come out positive so
			// the label loop ends, and no labels are made.
			XamBulletGraph graph = new XamBulletGraph { Scale = new QuantitativeScale { Minimum = 100, Maximum = 0 } };
			StandInHost.Start(graph);
			StandInHost.Drain();
			StandInHost.Layout();
			Assert.True(graph.Scale.ActualInterval > 0);
			Assert.Empty(Descendants<Infragistics.Controls.Charts.Label>(graph.Scale.LabelGroup));
		}

		static Dictionary<string, bool> Lit(SegmentedDigit digit, Brush on)
		{
			// Only named shapes count, keyed by name. Fill is compared by reference with the lit
			// brush. ToDictionary throws if two shapes share a name.
			return Descendants<Shape>(digit).Where(s => !string.IsNullOrEmpty(s.Name)).ToDictionary(s => s.Name, s => s.Fill == on);
		}

		static (XamSegmentedDisplay, List<SegmentedDigit>, Brush) Display(string text, SegmentMode mode)
		{
			Brush on = new SolidColorBrush(Colors.Red);
			XamSegmentedDisplay display = new XamSegmentedDisplay { Text = text, SegmentMode = mode, TextForeground = on, TextForegroundUnlit = new SolidColorBrush(Colors.Gray) };
			StandInHost.Start(display);
			StandInHost.Drain();
			StandInHost.Layout();
			return (display, Descendants<SegmentedDigit>(display).ToList(), on);
		}

		[Fact]
		public void SevenSegmentDisplayLightsTheProgrammedSegments()
		{
			var (display, digits, on) = Display("12:45", SegmentMode.SevenSegment);
			// The colon does not become a digit of its own; it sets TrailingColon on the digit
			// before it, the "2".
			Assert.Equal("1245", new string(digits.Select(d => d.Value).ToArray()));
			Assert.All(digits, d => Assert.IsType<SevenSegmentDigit>(d));
			Assert.Equal(new[] { false, true, false, false }, digits.Select(d => d.TrailingColon));
			string[] expected = { "rightTop rightBottom", "top rightTop middle leftBottom bottom colon", "leftTop rightTop middle rightBottom", "top leftTop middle rightBottom bottom" };
			for (int i = 0; i < 4; i++)
			{
				Dictionary<string, bool> lit = Lit(digits[i], on);
				// Each seven-segment digit has nine named shapes, and only the listed ones may be
				// lit.
				Assert.Equal(9, lit.Count);
				Assert.Equal(expected[i].Split(' ').OrderBy(s => s), lit.Where(kv => kv.Value).Select(kv => kv.Key).OrderBy(s => s));
			}
		}

		[Fact]
		public void FourteenSegmentDisplayShowsLettersAndBlanksUnknownCharacters()
		{
			var (display, digits, on) = Display("K?", SegmentMode.FourteenSegment);
			Assert.All(digits, d => Assert.IsType<FourteenSegmentDigit>(d));
			Dictionary<string, bool> k = Lit(digits[0], on);
			Assert.Equal(16, k.Count);
			Assert.Equal(new[] { "centerLeft", "leftBottom", "leftTop", "rightBottomDiagonal", "rightTopDiagonal" }, k.Where(kv => kv.Value).Select(kv => kv.Key).OrderBy(s => s));
			// The unknown "?" lights no shape at all.
			Assert.DoesNotContain(true, Lit(digits[1], on).Values);
		}

		[Fact]
		public void AutomationPeersReportTheValues()
		{
			var (graph, scale) = Graph();
			var featured = (FeaturedMeasureAutomationPeer)FrameworkElementAutomationPeer.CreatePeerForElement(graph.FeaturedMeasures[0]);
			Assert.Equal("270", featured.Value);
			var target = (ComparativeMeasureAutomationPeer)FrameworkElementAutomationPeer.CreatePeerForElement(graph.ComparativeMeasures[0]);
			// Setting the value through the peer moves the marker.
			target.SetValue("200");
			Assert.Equal(198, Canvas.GetLeft(graph.ComparativeMeasures[0]));
			var range = (QualitativeRangeAutomationPeer)FrameworkElementAutomationPeer.CreatePeerForElement(scale.Ranges[1]);
			// The range peer reports the scale's bounds, the range's own value, and the scale's
			// interval as LargeChange.
			Assert.Equal((0.0, 300.0, 225.0, 50.0), (range.Minimum, range.Maximum, range.Value, range.LargeChange));

			var (display, digits, on) = Display("12:45", SegmentMode.SevenSegment);
			var peer = (SegmentedDisplayAutomationPeer)FrameworkElementAutomationPeer.CreatePeerForElement(display);
			Assert.Equal("12:45", peer.Value);
			// The dot does not become a digit, so "8.8" yields two digits.
			peer.SetValue("8.8");
			StandInHost.Layout();
			Assert.Equal(2, Descendants<SegmentedDigit>(display).Count());
		}
	}
}
