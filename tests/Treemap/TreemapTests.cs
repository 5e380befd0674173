/*
 * Checks the treemap control against a small two-level data set of regions holding countries,
 * where population is the node value. Treemap sets one node binder per item type and applies any
 * extra settings before ItemsSource, then hosts the control and lays it out. The helpers walk the
 * visual tree for TreemapNode elements and compare their text, area, fill, font size and tool tip.
 * Country raises PropertyChanged on Population so that value changes reach the nodes, and each
 * Region's observable Countries lets items be added, removed and replaced.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.AutomationPeers;
using Xunit;

namespace Tests.Treemap
{
	public class Region
	{
		public string Name { get; set; }
		/// <summary>
		/// The property is getter-only but initialized, so the collection initializers in Data add
		/// to this collection rather than replace it.
		/// </summary>
		public ObservableCollection<Country> Countries { get; } = new ObservableCollection<Country>();
	}

	public class Country : INotifyPropertyChanged
	{
		double population;
		public string Name { get; set; }
		public double Population
		{
			get { return population; }
			// PropertyChanged is raised on every set, even when the value is unchanged.
			set { population = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Population))); }
		}
		public event PropertyChangedEventHandler PropertyChanged;
	}

	public class TreemapTests
	{
		/// <summary>
		/// Walks the visual tree depth first, yielding each match before its own descendants, so
		/// the first TreemapNode found is the outermost one.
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

		static Country C(string name, double population) => new Country { Name = name, Population = population };

		// Europe (180) is three times Asia (60).
		static ObservableCollection<Region> Data() => new ObservableCollection<Region>
		{
			new Region { Name = "Europe", Countries = { C("DE", 90), C("FR", 60), C("IT", 30) } },
			new Region { Name = "Asia", Countries = { C("CN", 40), C("IN", 20) } },
		};

		/// <summary>
		/// configure runs before ItemsSource is assigned, so its settings are already in place for
		/// the first layout.
		/// </summary>
		static XamTreemap Treemap(object data, System.Action<XamTreemap> configure = null)
		{
			XamTreemap treemap = new XamTreemap { Width = 400, Height = 300 };
			treemap.NodeBinders.Add(new NodeBinder { TargetTypeName = "Region", TextPath = "Name", ItemsSourcePath = "Countries" });
			treemap.NodeBinders.Add(new NodeBinder { TargetTypeName = "Country", TextPath = "Name", ValuePath = "Population" });
			configure?.Invoke(treemap);
			treemap.ItemsSource = (System.Collections.IEnumerable)data;
			StandInHost.Start(treemap);
			StandInHost.Layout();
			return treemap;
		}

		/// <summary>
		/// This relies on the pre-order walk: the first node found is the root that holds the
		/// regions.
		/// </summary>
		static TreemapNode Root(XamTreemap treemap) => Descendants<TreemapNode>(treemap).First();

		/// <summary>
		/// Node texts must be unique in the tree, or Single throws.
		/// </summary>
		static TreemapNode Node(XamTreemap treemap, string text) => Descendants<TreemapNode>(treemap).Single(n => n.Text == text);

		static string[] Texts(TreemapNode node) => node.Children.Select(n => n.Text).ToArray();

		static double Area(TreemapNode node) => node.ActualWidth * node.ActualHeight;

		// Each node's share of its siblings' area matches its share of their values.
		static void AssertProportional(TreemapNode parent, params double[] values)
		{
			List<TreemapNode> children = parent.Children;
			Assert.Equal(values.Length, children.Count);
			double area = children.Sum(Area);
			for (int i = 0; i < values.Length; i++)
				Assert.InRange(Area(children[i]) / area - values[i] / values.Sum(), -0.02, 0.02);
		}

		/// <summary>
		/// sideBySide expects the two regions to have equal heights: true for squarified,
		/// horizontal slice-and-dice and vertical strip, and false for vertical slice-and-dice and
		/// horizontal strip.
		/// </summary>
		[Theory]
		[InlineData(LayoutType.Squarified, Orientation.Horizontal, true)]
		[InlineData(LayoutType.SliceAndDice, Orientation.Horizontal, true)]
		[InlineData(LayoutType.SliceAndDice, Orientation.Vertical, false)]
		[InlineData(LayoutType.Strip, Orientation.Horizontal, false)]
		[InlineData(LayoutType.Strip, Orientation.Vertical, true)]
		public void EachItemIsANodeWithAnAreaProportionalToItsValue(LayoutType layout, Orientation orientation, bool sideBySide)
		{
			XamTreemap treemap = Treemap(Data(), t => { t.LayoutType = layout; t.LayoutOrientation = orientation; });
			TreemapNode root = Root(treemap);
			Assert.Equal(new[] { "Europe", "Asia" }, Texts(root));
			AssertProportional(root, 180, 60);
			Assert.Equal(sideBySide, root.Children[0].ActualHeight == root.Children[1].ActualHeight);
			Assert.Equal(new[] { "DE", "FR", "IT" }, Texts(root.Children[0]));
			AssertProportional(root.Children[0], 90, 60, 30);
			AssertProportional(root.Children[1], 40, 20);
			// Regions and then countries give two levels shown.
			Assert.Equal(2, treemap.ActualShowingDepth);
		}

		[Fact]
		public void ShowingDepthItemsSourceRootAndItemMinSizeChooseWhatIsShown()
		{
			ObservableCollection<Region> data = Data();
			XamTreemap treemap = Treemap(data, t => t.ShowingDepth = 1);
			// ShowingDepth 1 shows the regions with no country nodes beneath them.
			Assert.All(Root(treemap).Children, region => Assert.Empty(region.Children));
			Assert.Equal(1, treemap.ActualShowingDepth);

			// With ShowingDepth back at -1 and Europe as ItemsSourceRoot, the root's children
			// become Europe's countries.
			treemap.ShowingDepth = -1;
			treemap.ItemsSourceRoot = data[0];
			StandInHost.Layout();
			Assert.Equal(new[] { "DE", "FR", "IT" }, Texts(Root(treemap)));
			AssertProportional(Root(treemap), 90, 60, 30);

			// ItemMinSize 120 drops IT, the smallest node (value 30), and leaves DE and FR; the
			// test then expects exactly one Image under the root.
			treemap.ItemMinSize = 120;
			StandInHost.Layout();
			Assert.Equal(new[] { "DE", "FR" }, Texts(Root(treemap)));
			Assert.Single(Descendants<Image>(Root(treemap)));
		}

		[Fact]
		public void AddingRemovingReplacingAndChangingItemsUpdatesTheNodes()
		{
			ObservableCollection<Region> data = Data();
			XamTreemap treemap = Treemap(data);
			ObservableCollection<Country> asia = data[1].Countries;

			// Adding JP (60) brings Asia to 120, so the regions split 180 to 120.
			asia.Add(C("JP", 60));
			StandInHost.Layout();
			Assert.Equal(new[] { "CN", "IN", "JP" }, Texts(Node(treemap, "Asia")));
			AssertProportional(Root(treemap), 180, 120);

			// After CN is removed the list is IN, JP; replacing index 0 with KR (30) leaves KR 30
			// and JP 60, so KR's area is about half of JP's.
			asia.RemoveAt(0);
			asia[0] = C("KR", 30);
			StandInHost.Layout();
			// The texts are sorted before comparing, so node order is not checked here.
			Assert.Equal(new[] { "JP", "KR" }, Texts(Node(treemap, "Asia")).OrderBy(t => t));
			Assert.InRange(Area(Node(treemap, "KR")) / Area(Node(treemap, "JP")), 0.45, 0.55);

			// asia[1] is JP; setting it to 30 raises PropertyChanged, which makes both Asia
			// countries equal and brings Asia back to 60.
			asia[1].Population = 30;
			StandInHost.Layout();
			AssertProportional(Node(treemap, "Asia"), 30, 30);
			AssertProportional(Root(treemap), 180, 60);
		}

		[Fact]
		public void ColorMapperColoursNodesByValueAndGroupMapperRanksThem()
		{
			// The mapper names Country as its value type, and the test expects region nodes to get
			// no fill.
			XamTreemap treemap = Treemap(Data(), t => t.ValueMappers.Add(new ColorMapper
			{
				ValueTypeName = "Country", ValuePath = "Population", TargetProperty = "Fill", From = Colors.White, To = Colors.Red
			}));
			Color Fill(string text) => ((SolidColorBrush)Node(treemap, text).Fill).Color;
			// Populations run from 20 (IN) to 90 (DE), so DE gets To and IN gets From. FR at 60
			// lies (60 − 20) / (90 − 20) = 4/7 of the way, so green and blue fall to 255 − 255 ×
			// 4/7 ≈ 109.
			Assert.Equal(Colors.Red, Fill("DE"));
			Assert.Equal(Colors.White, Fill("IN"));
			Assert.Equal(Color.FromArgb(255, 255, 109, 109), Fill("FR"));
			Assert.Null(Node(treemap, "Europe").Fill);

			// The expected sizes show siblings ranked by population: the first-ranked gets the
			// first group value (30), the second gets the second (10), and Europe's third country
			// shows 20.
			GroupValueMapper group = new GroupValueMapper { ValuePath = "Population", TargetProperty = "FontSize" };
			group.GroupValues.Add(30.0);
			group.GroupValues.Add(10.0);
			treemap.ValueMappers.Add(group);
			StandInHost.Layout();
			double[] FontSizes(string region) => Node(treemap, region).Children.Select(n => n.FontSize).ToArray();
			Assert.Equal(new[] { 30.0, 10, 20 }, FontSizes("Europe"));
			Assert.Equal(new[] { 30.0, 10 }, FontSizes("Asia"));

			// Ascending reverses the ranking: IT (30) now gets 30, FR gets 10 and DE shows 20.
			group.Order = ListSortDirection.Ascending;
			StandInHost.Layout();
			Assert.Equal(new[] { 20.0, 10, 30 }, FontSizes("Europe"));
		}

		[Fact]
		public void AFontSizeMapperSizesTheNodesFromTheFirstLayout()
		{
			XamTreemap treemap = Treemap(Data(), t => t.ValueMappers.Add(new DoubleMapper
			{
				ValueTypeName = "Country", ValuePath = "Population", TargetProperty = "FontSize", From = 8, To = 22
			}));
			// The size runs linearly from 8 at the smallest population (IN 20) to 22 at the
			// largest (DE 90), so FR at 60 gets 8 + 14 × 40 / 70 = 16.
			Assert.Equal((22.0, 16, 8), (Node(treemap, "DE").FontSize, Node(treemap, "FR").FontSize, Node(treemap, "IN").FontSize));
		}

		[Fact]
		public void TapRaisesNodeTapForTheInnermostNode()
		{
			XamTreemap treemap = Treemap(Data());
			List<TreemapNode> tapped = new List<TreemapNode>();
			treemap.NodeTap += (s, e) => tapped.Add(e.Node);
			// FR lies inside the Europe node, yet only FR is reported, not its ancestors.
			StandInHost.Tap(Node(treemap, "FR"));
			Assert.Equal(new[] { Node(treemap, "FR") }, tapped);
		}

		[Fact]
		public void TheBindersToolTipIsTheNodesToolTip()
		{
			// ToolTipMemberPath is set on the Country binder only.
			XamTreemap treemap = Treemap(Data(), t => t.NodeBinders[1].ToolTipMemberPath = "Name");
			Assert.Equal("DE", Node(treemap, "DE").ToolTip.Content);
		}

		/// <summary>
		/// The rows cover a value path that is not numeric and one that Country does not have; each
		/// is reported through the ErrorMessage text block.
		/// </summary>
		[Theory]
		[InlineData("Name", "The value of the property 'Name' of type 'Country' is not numeric.")]
		[InlineData("Size", "The property 'Size' does not exist on type 'Country'.")]
		public void ABadValuePathIsReportedThroughTheErrorMessage(string valuePath, string message)
		{
			XamTreemap treemap = Treemap(Data(), t => t.NodeBinders[1].ValuePath = valuePath);
			TextBlock error = Descendants<TextBlock>(treemap).Single(b => b.Name == "ErrorMessage");
			Assert.Equal((message, Visibility.Visible), (error.Text, error.Visibility));
		}

		[Fact]
		public void TheNoValidNodesMessageGoesWhenAnItemMakesTheDataValid()
		{
			ObservableCollection<Region> data = new ObservableCollection<Region>();
			// An empty source leaves no node to lay out, and the error message is shown.
			XamTreemap treemap = Treemap(data);
			TextBlock error = Descendants<TextBlock>(treemap).Single(b => b.Name == "ErrorMessage");
			Assert.Equal(Visibility.Visible, error.Visibility);

			data.Add(new Region { Name = "Asia", Countries = { C("CN", 40), C("IN", 20) } });
			StandInHost.Layout();
			Assert.Equal(new[] { "Asia" }, Texts(Root(treemap)));
			AssertProportional(Node(treemap, "Asia"), 40, 20);
			// The same TextBlock instance is collapsed once an item arrives, so the message is
			// updated in place.
			Assert.Equal(Visibility.Collapsed, error.Visibility);
		}

		[Fact]
		public void AutomationPeerListsTheViewsAndSwitchesTheLayout()
		{
			XamTreemap treemap = Treemap(Data());
			IMultipleViewProvider views = (IMultipleViewProvider)FrameworkElementAutomationPeer.CreatePeerForElement(treemap).GetPattern(PatternInterface.MultipleView);
			// The five views are listed in this order, and view 1 (Squarified) is current by
			// default.
			Assert.Equal(new[] { "Horizontal SliceAndDice", "Squarified", "Horizontal Strip", "Vertical SliceAndDice", "Vertical Strip" },
				views.GetSupportedViews().Select(views.GetViewName));
			Assert.Equal(1, views.CurrentView);

			List<LayoutType> changes = new List<LayoutType>();
			treemap.LayoutTypeChanged += (s, e) => changes.Add(e.NewLayoutType);
			// Switching to view 4 raises LayoutTypeChanged exactly once and leaves CurrentView at
			// 4.
			views.SetCurrentView(4);
			StandInHost.Layout();
			Assert.Equal((LayoutType.SliceAndDice, Orientation.Vertical, 4), (treemap.LayoutType, treemap.LayoutOrientation, views.CurrentView));
			Assert.Equal(new[] { LayoutType.SliceAndDice }, changes);
			// Vertical slice-and-dice stacks the regions, full width.
			Assert.Equal(Root(treemap).Children[0].ActualWidth, Root(treemap).Children[1].ActualWidth);
		}
	}
}
