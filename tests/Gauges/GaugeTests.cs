using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Infragistics.Controls.Charts;
using Xunit;
using Label = Infragistics.Controls.Charts.Label;

namespace Tests.Gauges
{
	public class GaugeTests
	{
		// The children of a template part that holds a canvas (tick mark and label groups).
		static List<FrameworkElement> Drawn(Control group)
		{
			// The direct casts throw if the group's first visual child is not a ContentPresenter
			// holding a Canvas, so a change of template fails here rather than as a wrong count.
			Canvas canvas = (Canvas)((ContentPresenter)VisualTreeHelper.GetChild(group, 0)).Content;
			return canvas.Children.Cast<FrameworkElement>().ToList();
		}

		static PointCollection Shape(Control range)
		{
			// The range's first visual child must be a Canvas whose first child is the Polygon
			// outlining the band. The radial test measures these points from the dial centre (100,
			// 100).
			return ((Polygon)((Canvas)VisualTreeHelper.GetChild(range, 0)).Children[0]).Points;
		}

		// A 0-100 scale over a 300x100 area, so a value v lies 3v pixels along a horizontal scale.
		static (XamLinearGauge, LinearGaugeScale) Linear(Orientation orientation, bool reversed)
		{
			var gauge = new XamLinearGauge { Width = 300, Height = 100, InnerMargin = new Thickness(0) };
			var scale = new LinearGaugeScale { Interval = 20, Orientation = orientation, IsReversed = reversed };
			scale.Needles.Add(new LinearGaugeNeedle { Value = 40 });
			scale.BarMarkers.Add(new LinearGaugeBarMarker { Value = 60 });
			scale.Ranges.Add(new LinearGaugeRange { StartValue = 80, EndValue = 100 });
			scale.TickMarkGroups.Add(new LinearGaugeTickMarkGroup());
			scale.LabelGroups.Add(new LinearGaugeLabelGroup());
			gauge.Scales.Add(scale);
			StandInHost.Start(gauge);
			return (gauge, scale);
		}

		[Theory]
		[InlineData(Orientation.Horizontal, false)]
		[InlineData(Orientation.Vertical, false)]
		[InlineData(Orientation.Horizontal, true)]
		public void LinearGaugePlacesNeedleBarRangeTicksAndLabelsAlongItsScale(Orientation orientation, bool reversed)
		{
			var (gauge, scale) = Linear(orientation, reversed);
			bool horizontal = orientation == Orientation.Horizontal;
			double length = horizontal ? 300 : 100;
			// Horizontal scales run left to right, vertical ones bottom to top; reversing swaps the ends.
			Func<double, double> at = v => horizontal != reversed ? length * v / 100 : length * (1 - v / 100);
			// Canvas.Left or Canvas.Top is the position along the scale. For the needle at 40 that
			// is 120 when horizontal and 100 × (1 − 0.4) = 60 when vertical, since Top grows
			// downward.
			Func<UIElement, double> along = e => horizontal ? Canvas.GetLeft(e) : Canvas.GetTop(e);

			Assert.Equal(at(40), along(scale.Needles[0]), 6);
			LinearGaugeBarMarker bar = scale.BarMarkers[0];
			double barStart = along(bar), barLength = horizontal ? bar.Width : bar.Height;
			// On vertical or reversed scales at(0) > at(60), so the two ends are sorted before
			// they are compared with the bar's start and end. A horizontal, unreversed bar must
			// run from 0 to 180.
			Assert.Equal(new[] { at(0), at(60) }.OrderBy(x => x), new[] { barStart, barStart + barLength }, new Tolerance());
			// The polygon has more than one point at each end of the band. Distinct with Tolerance
			// collapses them to one value per end.
			IEnumerable<double> rangeAlong = Shape(scale.Ranges[0]).Select(p => horizontal ? p.X : p.Y).Distinct(new Tolerance()).OrderBy(x => x);
			Assert.Equal(new[] { at(80), at(100) }.OrderBy(x => x), rangeAlong, new Tolerance());
			// Interval 20 on the 0..100 scale gives six ticks, expected in canvas-child order. On
			// reversed or vertical scales their positions fall as the values rise.
			Assert.Equal(new[] { 0, 20, 40, 60, 80, 100 }.Select(v => at(v)), Drawn(scale.TickMarkGroups[0]).Select(along), new Tolerance());
			List<FrameworkElement> labels = Drawn(scale.LabelGroups[0]);
			Assert.Equal(new[] { "0", "20", "40", "60", "80", "100" }, labels.Select(l => ((Label)l).Text));
			// labels[2] is the "40" label, so it must sit at the same position as the needle at
			// 40.
			Assert.Equal(at(40), along(labels[2]), 6);
			// GetCurrentStateName returns null when no state of the group has been entered. So a
			// horizontal needle must have entered no "OrientationStates" state, while a vertical
			// one must be in "Vertical".
			Assert.Equal(horizontal ? null : "Vertical", VisualStateManager.GetCurrentStateName(scale.Needles[0], "OrientationStates"));
		}

		[Fact]
		public void RadialGaugeMapsValuesToAnglesAndPlacesNeedleRangeAndTicks()
		{
			var gauge = new XamRadialGauge { Width = 200, Height = 200 };
			var scale = new RadialGaugeScale { StartAngle = 180, EndAngle = 360 };
			var needle = new RadialGaugeNeedle { Value = 50 };
			scale.Needles.Add(needle);
			scale.Ranges.Add(new RadialGaugeRange { StartValue = 80, EndValue = 100, InnerExtentStart = 0.7, InnerExtentEnd = 0.7, OuterExtent = 0.9 });
			scale.TickMarkGroups.Add(new RadialGaugeTickMarkGroup { Interval = 25 });
			gauge.Scales.Add(scale);
			StandInHost.Start(gauge);

			// With StartAngle 180 and EndAngle 360 over 0..100, Map gives 180 + 50 × 180 / 100 =
			// 270.
			Assert.Equal(270, scale.Map(50));
			Assert.Equal(50, scale.MapInverse(270), 6);
			// The top of the dial, seen from its centre (100, 100), is 270 degrees.
			Assert.Equal(50, scale.MapInverse(new Point(100, 0)), 6);
			// Single fails unless the needle's TransformGroup holds exactly one RotateTransform.
			Assert.Equal(270, ((TransformGroup)needle.RenderTransform).Children.OfType<RotateTransform>().Single().Angle);

			needle.Value = 75;
			// Setting Value turns the needle with no further layout, to 180 + 75 × 1.8 = 315.
			Assert.Equal(315, ((TransformGroup)needle.RenderTransform).Children.OfType<RotateTransform>().Single().Angle);
			// The band lies between 324 and 360 degrees, from 70 to 90 of the 100 pixel radius.
			foreach (Point p in Shape(scale.Ranges[0]))
			{
				// StartValue 80 maps to 180 + 80 × 1.8 = 324. The extents 0.7 and 0.9 of the 100
				// pixel radius give 70 and 90.
				double angle = GeometryAngle(p), radius = Math.Sqrt((p.X - 100) * (p.X - 100) + (p.Y - 100) * (p.Y - 100));
				Assert.InRange(angle, 324 - 1e-6, 360 + 1e-6);
				Assert.InRange(radius, 70 - 1e-6, 90 + 1e-6);
			}
			// Interval 25 gives ticks at 0, 25, 50, 75 and 100, and each is turned to its angle by
			// its own RotateTransform.
			Assert.Equal(new double[] { 180, 225, 270, 315, 360 }, Drawn(scale.TickMarkGroups[0]).Select(t => ((RotateTransform)t.RenderTransform).Angle));
		}

		static double GeometryAngle(Point p)
		{
			double angle = Math.Atan2(p.Y - 100, p.X - 100) * 180 / Math.PI;
			// Atan2 gives degrees in (−180, 180]. Adding 360 to values at or below zero maps them
			// into (0, 360], so a point straight right of the centre reads 360, the band's end,
			// and the top point (100, 0) reads 270.
			return angle <= 0 ? angle + 360 : angle;
		}

		[Fact]
		public void RadialLabelsTakeTheirOrientation()
		{
			var gauge = new XamRadialGauge { Width = 200, Height = 200 };
			var scale = new RadialGaugeScale { StartAngle = 180, EndAngle = 360 };
			foreach (RadialLabelOrientation o in new[] { RadialLabelOrientation.Horizontal, RadialLabelOrientation.Angular, RadialLabelOrientation.Outward })
				scale.LabelGroups.Add(new RadialGaugeLabelGroup { Interval = 50, Orientation = o });
			gauge.Scales.Add(scale);
			StandInHost.Start(gauge);

			// The turns each label takes after centring, for the one at 50 (270 degrees).
			var turns = scale.LabelGroups.Select(g => ((TransformGroup)Drawn(g)[1].RenderTransform).Children.OfType<RotateTransform>().Select(r => r.Angle).ToArray()).ToList();
			// The horizontal label turns −270 and then 270, a net zero, so it stays upright.
			Assert.Equal(new double[] { -270, 270 }, turns[0]);
			Assert.Equal(new double[] { 270 }, turns[1]);
			// The outward label turns 90 and then 270, 360 in all.
			Assert.Equal(new double[] { 90, 270 }, turns[2]);
		}

		[Fact]
		public void NeedleWithResponseEasesTowardANewValue()
		{
			var (gauge, scale) = Linear(Orientation.Horizontal, false);
			LinearGaugeNeedle needle = scale.Needles[0];
			needle.Response.Enabled = true;
			needle.Response.ResponseTime = TimeSpan.FromMilliseconds(10);
			needle.Response.RefreshRate = TimeSpan.FromMilliseconds(10);

			needle.Value = 100;
			// Straight after Value is set, the needle still sits at 3 × 40 = 120. It moves only
			// when the response's timer ticks.
			Assert.Equal(120, Canvas.GetLeft(needle), 6);
			// The response follows the wall clock; after many of its time constants it has arrived.
			Thread.Sleep(200);
			StandInHost.Advance(TimeSpan.FromMilliseconds(10));
			Assert.Equal(300, Canvas.GetLeft(needle), 3);
		}

		[Fact]
		public void RadialNeedleWithResponseTurnsThroughTheAnglesBetween()
		{
			var gauge = new XamRadialGauge { Width = 200, Height = 200 };
			var scale = new RadialGaugeScale { StartAngle = 180, EndAngle = 360 };
			var needle = new RadialGaugeNeedle { Value = 50 };
			scale.Needles.Add(needle);
			gauge.Scales.Add(scale);
			StandInHost.Start(gauge);
			RotateTransform turn = ((TransformGroup)needle.RenderTransform).Children.OfType<RotateTransform>().Single();
			needle.Response.Enabled = true;
			needle.Response.ResponseTime = TimeSpan.FromMilliseconds(50);
			needle.Response.RefreshRate = TimeSpan.FromMilliseconds(10);

			needle.Value = 75;
			var angles = new List<double> { turn.Angle };
			// The response follows the wall clock, so the timer ticks after a little wait until the needle arrives.
			for (int i = 0; i < 100 && angles.Last() != 315; i++)
			{
				Thread.Sleep(5);
				StandInHost.Advance(TimeSpan.FromMilliseconds(10));
				angles.Add(turn.Angle);
			}
			Assert.Equal(270, angles[0]);
			// At least one sample must lie strictly between the two angles. This shows the needle
			// turns through them rather than jumping.
			Assert.Contains(angles, a => a > 270 && a < 315);
			// The loop also ends after 100 passes, so a needle that never reaches 315 fails here.
			Assert.Equal(315, angles.Last());
		}

		[Fact]
		public void LabelAddingBubblesFromGroupToGaugeAndChangesTheText()
		{
			var gauge = new XamLinearGauge { Width = 300, Height = 100 };
			var scale = new LinearGaugeScale { Interval = 50 };
			scale.LabelGroups.Add(new LinearGaugeLabelGroup());
			gauge.Scales.Add(scale);
			var senders = new List<object>();
			// The handler rewrites each label from its DATA_VALUE context entry. The expected
			// texts below therefore prove it ran for every label, so the check on senders is not
			// vacuous.
			gauge.LabelAdding += (s, e) => { senders.Add(s); e.Text = "<" + e.Context["DATA_VALUE"] + ">"; };
			StandInHost.Start(gauge);

			Assert.Equal(new[] { "<0>", "<50>", "<100>" }, Drawn(scale.LabelGroups[0]).Select(l => ((Label)l).Text));
			// Every sender must be the gauge itself, although the label groups sit below it,
			// inside the scale.
			Assert.All(senders, s => Assert.Same(gauge, s));

			var replacement = new LinearGaugeScale { Interval = 25, EndValue = 50 };
			replacement.LabelGroups.Add(new LinearGaugeLabelGroup());
			// The new scale at index 0 spans 0..50 at interval 25, so it draws three labels.
			gauge.Scales[0] = replacement;
			StandInHost.Layout();
			Assert.Equal(new[] { "<0>", "<25>", "<50>" }, Drawn(replacement.LabelGroups[0]).Select(l => ((Label)l).Text));
			Assert.Null(scale.RootElement.Parent);
		}

		[Fact]
		public void RadialGaugeForwardsLabelAddingFromAnAssignedScaleCollection()
		{
			var scale = new RadialGaugeScale();
			scale.LabelGroups.Add(new RadialGaugeLabelGroup { Interval = 50 });
			// Scales is assigned as a whole collection in the initializer, before LabelAdding has
			// a handler.
			var gauge = new XamRadialGauge { Width = 200, Height = 200, Scales = new ObservableCollection<RadialGaugeScale> { scale } };
			int added = 0;
			// The handler prefixes the label's existing text, which is the value, such as "50".
			gauge.LabelAdding += (s, e) => { added++; e.Text = "#" + e.Text; };
			StandInHost.Start(gauge);

			Assert.Equal(new[] { "#0", "#50", "#100" }, Drawn(scale.LabelGroups[0]).Select(l => ((Label)l).Text));
			// Each label is built once; a layout at the same size builds none again.
			StandInHost.Layout();
			Assert.Equal(3, added);

			// A scale put in the place of another is drawn, and the old one leaves the gauge.
			var replacement = new RadialGaugeScale { EndValue = 50 };
			replacement.LabelGroups.Add(new RadialGaugeLabelGroup { Interval = 25 });
			gauge.Scales[0] = replacement;
			StandInHost.Layout();
			Assert.Equal(new[] { "#0", "#25", "#50" }, Drawn(replacement.LabelGroups[0]).Select(l => ((Label)l).Text));
			Assert.Null(scale.RootElement.Parent);

			// A new collection of scales takes the place of the old one, whose scales leave the gauge.
			var other = new RadialGaugeScale();
			other.LabelGroups.Add(new RadialGaugeLabelGroup { Interval = 100 });
			// The "#" prefix on the new labels shows LabelAdding is still forwarded after the
			// collection itself is replaced.
			gauge.Scales = new ObservableCollection<RadialGaugeScale> { other };
			StandInHost.Layout();
			Assert.Equal(new[] { "#0", "#100" }, Drawn(other.LabelGroups[0]).Select(l => ((Label)l).Text));
			Assert.Null(replacement.RootElement.Parent);
			Assert.Null(replacement.Parent);
		}

		[Fact]
		public void AutomationPeersReportNeedleRangeValuesAndBarValue()
		{
			var (gauge, scale) = Linear(Orientation.Horizontal, false);
			var needle = (IRangeValueProvider)FrameworkElementAutomationPeer.CreatePeerForElement(scale.Needles[0]).GetPattern(PatternInterface.RangeValue);
			// LargeChange 20 equals the scale's Interval of 20.
			Assert.Equal(new double[] { 40, 0, 100, 20 }, new[] { needle.Value, needle.Minimum, needle.Maximum, needle.LargeChange });
			needle.SetValue(70);
			// Setting the value through the peer moves the needle to 3 × 70 = 210.
			Assert.Equal(210, Canvas.GetLeft(scale.Needles[0]), 6);

			var bar = (IValueProvider)FrameworkElementAutomationPeer.CreatePeerForElement(scale.BarMarkers[0]).GetPattern(PatternInterface.Value);
			// The bar reports its value as text, formatted with the current culture as
			// 60.ToString() is.
			Assert.Equal(60.ToString(), bar.Value);
			bar.SetValue("30");
			// Setting "30" makes the bar run from 0 to 3 × 30 = 90 pixels.
			Assert.Equal(90, scale.BarMarkers[0].Width, 6);

			// This radial scale is never put in a gauge or started.
			var radialScale = new RadialGaugeScale { StartValue = 10, EndValue = 50 };
			var radialNeedle = new RadialGaugeNeedle { Value = 30 };
			radialScale.Needles.Add(radialNeedle);
			var radial = (IRangeValueProvider)FrameworkElementAutomationPeer.CreatePeerForElement(radialNeedle).GetPattern(PatternInterface.RangeValue);
			// The expected SmallChange of 4 is a tenth of the 40-wide span 10..50.
			Assert.Equal(new double[] { 30, 10, 50, 4 }, new[] { radial.Value, radial.Minimum, radial.Maximum, radial.SmallChange });
		}

		[Fact]
		public void GaugesCarryTheTrialWatermark()
		{
			var linear = new XamLinearGauge { Width = 300, Height = 100 };
			var radial = new XamRadialGauge { Width = 200, Height = 200 };
			var bullet = new XamBulletGraph { Width = 300, Height = 80 };
			var display = new XamSegmentedDisplay { Text = "12" };
			var page = new StackPanel();
			page.Children.Add(linear);
			page.Children.Add(radial);
			page.Children.Add(bullet);
			page.Children.Add(display);
			StandInHost.Start(page);
			// Text changes after Start, so the single-watermark check also holds after the
			// display's text changes.
			display.Text = "3.4";

			foreach (Control gauge in new Control[] { linear, radial, bullet, display })
				Assert.Single(Infragistics.XamVisualTreeHelper.FindAllVisualDescendantsByName<TextBlock>(gauge, Infragistics.TrialHelper.WatermarkName));
		}

		class Tolerance : IEqualityComparer<double>
		{
			public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-6; }
			/// <summary>
			/// A constant hash puts every value in one bucket. Hashed operations such as Distinct
			/// then decide by Equals, so values within 1e-6 of each other count as one.
			/// </summary>
			public int GetHashCode(double d) { return 0; }
		}
	}
}
