using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Charts;

/// <summary>
/// Adds a treemap of two regions and their countries to the page; the action prints the share of its parent's area
/// that each node got from the treemap's own layout, and the colour its mapper gave the largest country.
/// </summary>
static class TreemapExample
{
	public class Region
	{
		public string Name { get; set; }
		public ObservableCollection<Country> Countries { get; } = new ObservableCollection<Country>();
	}

	public class Country
	{
		public string Name { get; set; }
		public double Population { get; set; }
	}

	static Country C(string name, double population) { return new Country { Name = name, Population = population }; }

	public static Action Add(Panel page)
	{
		XamTreemap treemap = new XamTreemap { Width = 400, Height = 300 };
		treemap.NodeBinders.Add(new NodeBinder { TargetTypeName = "Region", TextPath = "Name", ItemsSourcePath = "Countries" });
		treemap.NodeBinders.Add(new NodeBinder { TargetTypeName = "Country", TextPath = "Name", ValuePath = "Population" });
		treemap.ValueMappers.Add(new ColorMapper { ValueTypeName = "Country", ValuePath = "Population", TargetProperty = "Fill", From = Colors.White, To = Colors.Red });
		treemap.ItemsSource = new ObservableCollection<Region>
		{
			new Region { Name = "Europe", Countries = { C("DE", 90), C("FR", 60), C("IT", 30) } },
			new Region { Name = "Asia", Countries = { C("CN", 40), C("IN", 20) } },
		};
		page.Children.Add(treemap);

		return () =>
		{
			TreemapNode root = Descendants(treemap).OfType<TreemapNode>().First();
			TreemapNode de = Descendants(treemap).OfType<TreemapNode>().First(n => n.Text == "DE");
			Console.WriteLine("XamTreemap: " + treemap.LayoutType + ", depth " + treemap.ActualShowingDepth + ", " + Shares(root)
				+ ", DE filled " + ((SolidColorBrush)de.Fill).Color);
		};
	}

	// Each child's share of its siblings' area, then its own children's in brackets.
	static string Shares(TreemapNode node)
	{
		double total = node.Children.Sum(n => n.ActualWidth * n.ActualHeight);
		return string.Join(" ", node.Children.Select(n => n.Text + " " + Math.Round(100 * n.ActualWidth * n.ActualHeight / total) + "%"
			+ (n.Children.Count > 0 ? " [" + Shares(n) + "]" : "")));
	}

	static IEnumerable<DependencyObject> Descendants(DependencyObject root)
	{
		for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
		{
			DependencyObject child = VisualTreeHelper.GetChild(root, i);
			yield return child;
			foreach (DependencyObject d in Descendants(child))
				yield return d;
		}
	}
}
