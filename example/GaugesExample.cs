/*
 * Puts a linear gauge and a radial gauge on the page, each with a needle, a range, and tick and
 * label groups, and the linear one with a bar marker. The returned action runs after layout and
 * reads back what the gauges' code produced: Canvas offsets, polygon points, rotation angles and
 * label texts. It also passes 75 through the radial scale's Map and then MapInverse.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Charts;

/// <summary>
/// Adds a linear and a radial gauge to the page; the action prints where their own code placed needles, bars, ranges,
/// tick marks and labels.
/// </summary>
static class GaugesExample
{
	public static Action Add(Panel page)
	{
		XamLinearGauge linear = new XamLinearGauge { Width = 300, Height = 100, InnerMargin = new Thickness(0) };
		LinearGaugeScale scale = new LinearGaugeScale { Interval = 20 };
		scale.Needles.Add(new LinearGaugeNeedle { Value = 40 });
		scale.BarMarkers.Add(new LinearGaugeBarMarker { Value = 60 });
		scale.Ranges.Add(new LinearGaugeRange { StartValue = 80, EndValue = 100 });
		scale.TickMarkGroups.Add(new LinearGaugeTickMarkGroup());
		scale.LabelGroups.Add(new LinearGaugeLabelGroup());
		linear.Scales.Add(scale);
		// The handler changes each label's text as it is added, so every printed linear label ends
		// in %.
		linear.LabelAdding += (sender, e) => e.Text += "%";
		page.Children.Add(linear);

		XamRadialGauge radial = new XamRadialGauge { Width = 200, Height = 200 };
		// The dial runs from 180 to 360 degrees.
		RadialGaugeScale dial = new RadialGaugeScale { StartAngle = 180, EndAngle = 360 };
		dial.Needles.Add(new RadialGaugeNeedle { Value = 75 });
		dial.Ranges.Add(new RadialGaugeRange { StartValue = 80, EndValue = 100 });
		dial.TickMarkGroups.Add(new RadialGaugeTickMarkGroup { Interval = 25 });
		dial.LabelGroups.Add(new RadialGaugeLabelGroup { Interval = 50 });
		radial.Scales.Add(dial);
		page.Children.Add(radial);

		return () =>
		{
			Console.WriteLine("XamLinearGauge: needle 40 at x=" + Canvas.GetLeft(scale.Needles[0])
				+ ", bar 0-60 over x=" + Canvas.GetLeft(scale.BarMarkers[0]) + ".." + (Canvas.GetLeft(scale.BarMarkers[0]) + scale.BarMarkers[0].Width)
				+ ", range 80-100 over x=" + string.Join("/", Shape(scale.Ranges[0]).Select(p => p.X).Distinct())
				+ ", ticks at x=" + string.Join(" ", Drawn(scale.TickMarkGroups[0]).Select(t => Canvas.GetLeft(t)))
				+ ", labels " + string.Join(" ", Drawn(scale.LabelGroups[0]).Select(l => ((Infragistics.Controls.Charts.Label)l).Text)));
			// Map's result goes straight into MapInverse, so the printed pair shows whether the
			// two mappings agree for 75.
			Console.WriteLine("XamRadialGauge: 75 maps to " + dial.Map(75) + " degrees and back to " + dial.MapInverse(dial.Map(75))
				+ ", needle turned " + ((TransformGroup)dial.Needles[0].RenderTransform).Children.OfType<RotateTransform>().Single().Angle
				+ ", ticks turned " + string.Join(" ", Drawn(dial.TickMarkGroups[0]).Select(t => ((RotateTransform)t.RenderTransform).Angle))
				+ ", range of " + Shape(dial.Ranges[0]).Count + " points, labels " + string.Join(" ", Drawn(dial.LabelGroups[0]).Select(l => ((Infragistics.Controls.Charts.Label)l).Text)));
		};
	}

	// What a tick mark or label group drew on its canvas.
	static UIElement[] Drawn(Control group)
	{
		// Expects the group's first visual child to be a ContentPresenter whose Content is a
		// Canvas; otherwise a cast throws.
		return ((Canvas)((ContentPresenter)VisualTreeHelper.GetChild(group, 0)).Content).Children.ToArray();
	}

	static PointCollection Shape(Control range)
	{
		// The range is drawn as the first child of the canvas that is the range's first visual
		// child, and that child must be a Polygon.
		return ((System.Windows.Shapes.Polygon)((Canvas)VisualTreeHelper.GetChild(range, 0)).Children[0]).Points;
	}
}
