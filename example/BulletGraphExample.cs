/*
 * Puts a bullet graph on the page with a 0–300 scale, three qualitative ranges, one featured and
 * one comparative measure, and adds two segmented displays. The returned action runs after layout
 * and reads the widths and positions that the graph's own code gave each part. It counts the lit
 * segments of each digit by comparing every shape's Fill with the same brush instance that was set
 * as TextForeground.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Charts;

/// <summary>
/// Adds a bullet graph and two segmented displays to the page; the action prints what their own code laid out.
/// </summary>
static class BulletGraphExample
{
	public static Action Add(Panel page)
	{
		XamBulletGraph graph = new XamBulletGraph { Width = 324, Height = 80 };
		QuantitativeScale scale = new QuantitativeScale { Minimum = 0, Maximum = 300, Interval = 50 };
		// Each range value is an upper bound, so a range's printed Width shows where its value
		// landed on the x axis.
		foreach (double value in new[] { 150.0, 225, 300 })
		{
			scale.Ranges.Add(new QualitativeRange { Value = value });
		}
		scale.LabelGroup.StringFormat = "{0}K";
		graph.Scale = scale;
		graph.FeaturedMeasures.Add(new FeaturedMeasure { Value = 270 });
		graph.ComparativeMeasures.Add(new ComparativeMeasure { Value = 250, Width = 4 });
		page.Children.Add(graph);

		// A single brush instance is shared, because Describe recognises lit segments by
		// reference, not by colour.
		Brush lit = new SolidColorBrush(Colors.Red);
		XamSegmentedDisplay clock = new XamSegmentedDisplay { Text = "12:45", TextForeground = lit, TextForegroundUnlit = new SolidColorBrush(Colors.Gray) };
		XamSegmentedDisplay word = new XamSegmentedDisplay { Text = "WP8", SegmentMode = SegmentMode.FourteenSegment, TextForeground = lit };
		page.Children.Add(clock);
		page.Children.Add(word);

		return () =>
		{
			// The target's centre is its left edge plus half its width; with Width 4 that is 2 to
			// the right of Canvas.Left.
			Console.WriteLine("XamBulletGraph: ranges to x=" + string.Join("/", scale.Ranges.Select(r => r.Width))
				+ ", featured 270 to x=" + graph.FeaturedMeasures[0].Width
				+ ", target 250 at x=" + (Canvas.GetLeft(graph.ComparativeMeasures[0]) + graph.ComparativeMeasures[0].Width / 2)
				+ ", labels " + string.Join(" ", Labels(scale)));
			Console.WriteLine("XamSegmentedDisplay: " + Describe(clock, lit));
			Console.WriteLine("XamSegmentedDisplay: " + Describe(word, lit));
		};
	}

	static string[] Labels(QuantitativeScale scale)
	{
		// The label texts come out in visual-tree order.
		return Descendants(scale.LabelGroup).OfType<Infragistics.Controls.Charts.Label>().Select(l => l.Text).ToArray();
	}

	// Each digit's character, then the number of segments its own code painted lit.
	static string Describe(XamSegmentedDisplay display, Brush lit)
	{
		// Brush has no equality operator, so == compares references; segments painted with any
		// other brush, even another red one, are not counted as lit.
		return "\"" + display.Text + "\" (" + display.SegmentMode + ") -> " + string.Join(" ", Descendants(display).OfType<SegmentedDigit>()
			.Select(d => "'" + d.Value + "':" + Descendants(d).OfType<System.Windows.Shapes.Shape>().Count(s => s.Fill == lit)));
	}

	/// <summary>
	/// A lazy pre-order walk that yields each child before that child's descendants; the root
	/// itself is never yielded.
	/// </summary>
	static System.Collections.Generic.IEnumerable<System.Windows.DependencyObject> Descendants(System.Windows.DependencyObject root)
	{
		for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
		{
			System.Windows.DependencyObject child = VisualTreeHelper.GetChild(root, i);
			yield return child;
			foreach (System.Windows.DependencyObject d in Descendants(child))
			{
				yield return d;
			}
		}
	}
}
