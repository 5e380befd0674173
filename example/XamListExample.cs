using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Grids.Primitives;

/// <summary>
/// Adds a XamList over 1,000 rows; the action prints the rows its panel laid out, then drags and flicks the list on
/// the stand-in clock and prints where it came to rest and how many row elements its panel holds.
/// </summary>
static class XamListExample
{
	public class Row
	{
		public string Name { get; set; }
	}

	public static Action Add(Panel page)
	{
		var list = new Infragistics.Controls.Grids.XamList { DisplayMemberPath = "Name", Height = 240 };
		list.ItemsSource = Enumerable.Range(0, 1000).Select(i => new Row { Name = "Row " + i }).ToList();
		page.Children.Add(list);

		return () =>
		{
			ListItemsPanel panel = Find(list);
			string shown = Describe(panel);
			double height = panel.VisibleItems[0].Control.DesiredSize.Height;
			StandInHost.Drag(panel.VisibleItems[0].Control, new[] { new Point(0, -2 * height) }, new Point(0, -1500));
			StandInHost.Advance(TimeSpan.FromSeconds(3));
			Console.WriteLine("XamList: 1000 items, shows " + shown + "; after a drag and a flick " + Describe(panel)
				+ ", " + panel.Children.Count + " row elements");
		};
	}

	static string Describe(ListItemsPanel panel)
	{
		return panel.VisibleItems.Count + " rows (" + panel.VisibleItems.First().Control.Content + " to " + panel.VisibleItems.Last().Control.Content + ")";
	}

	static ListItemsPanel Find(DependencyObject root)
	{
		for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
		{
			DependencyObject child = VisualTreeHelper.GetChild(root, i);
			ListItemsPanel found = child as ListItemsPanel ?? Find(child);
			if (found != null) return found;
		}
		return null;
	}
}
