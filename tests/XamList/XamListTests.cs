/*
 * Checks the virtualizing list: only the rows that fit get elements, and those elements are reused
 * while scrolling. Observable changes reach the rows, and pans and flicks move the list under the
 * host's clock. A filter resets the view to the top, child data helpers flatten into one index
 * space, and an empty untyped source binds once an item arrives. Show hosts a list with
 * DisplayMemberPath Name and returns its items panel, found by a depth-first visual tree search.
 * TreeList swaps in a TreeHelper so that a test can register child helpers under root records.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Infragistics;
using Infragistics.Controls.Grids;
using Infragistics.Controls.Grids.Primitives;
using Xunit;

namespace XamList.Tests
{
	public class Row : INotifyPropertyChanged
	{
		private string name;
		public Row(string name) { this.name = name; }
		/// <summary>
		/// PropertyChanged is raised on each set, so a rename reaches a row that is already shown.
		/// </summary>
		public string Name { get { return this.name; } set { this.name = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name")); } }
		public event PropertyChangedEventHandler PropertyChanged;
	}

	// A list whose root helper can show child helpers, as a subclass of DataControlBase may.
	public class TreeHelper : DataHelper<ListItem>
	{
		/// <summary>
		/// The root helper is created with a null parent, and child helpers get the record they are
		/// shown under.
		/// </summary>
		public TreeHelper(IDataControl<ListItem> control, ListItem parent) : base(control, parent) { }
		/// <summary>
		/// Exposes the protected RegisterChildDataHelpers to the tests.
		/// </summary>
		public void Show(DataHelper child) { this.RegisterChildDataHelpers(child); }
	}

	public class TreeList : Infragistics.Controls.Grids.XamList
	{
		/// <summary>
		/// Overriding the factory makes the list's DataHelper a TreeHelper, which the cast in Root
		/// relies on.
		/// </summary>
		protected override DataHelper<ListItem> CreateDataControlHelper() { return new TreeHelper(this, null); }
		public TreeHelper Root { get { return (TreeHelper)this.DataHelper; } }
	}

	// One class: the stand-in host is shared, so these run one after another.
	public class XamListTests
	{
		private static Infragistics.Controls.Grids.XamList Show(System.Collections.IEnumerable source, out ListItemsPanel panel)
		{
			var list = new Infragistics.Controls.Grids.XamList { ItemsSource = source, DisplayMemberPath = "Name" };
			StandInHost.Start(list);
			panel = Find<ListItemsPanel>(list);
			return list;
		}

		private static T Find<T>(DependencyObject root) where T : DependencyObject
		{
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(root, i);
				// Each child is checked before its descendants, and the first match is returned;
				// the search returns null when nothing matches.
				T found = child as T ?? Find<T>(child);
				if (found != null) return found;
			}
			return null;
		}

		private static List<Row> Rows(int count)
		{
			return Enumerable.Range(0, count).Select(i => new Row("Row " + i)).ToList();
		}

		[Fact]
		public void ShowsOnlyTheRowsThatFitAndReusesTheirElementsWhenScrolled()
		{
			List<Row> rows = Rows(1000);
			Show(rows, out ListItemsPanel panel);

			int shown = panel.VisibleItems.Count;
			// The number of rows shown depends on row height and host size, so only a broad range
			// is checked.
			Assert.InRange(shown, 2, 60);
			Assert.Equal(rows.Take(shown), panel.VisibleItems.Select(i => i.Control.DataContext));
			Assert.Equal("Row 0", panel.VisibleItems[0].Control.Content);
			// The element count must stay the same after the jump to index 500, so scrolling
			// reuses elements rather than creating new ones.
			int elements = panel.Children.Count;

			panel.ScrollToIndex(500);
			StandInHost.Layout();

			Assert.Equal(rows.Skip(500).Take(shown), panel.VisibleItems.Select(i => i.Control.DataContext));
			Assert.Equal("Row 500", panel.VisibleItems[0].Control.Content);
			Assert.Equal(elements, panel.Children.Count);
		}

		private static IEnumerable<object> Shown(ListItemsPanel panel)
		{
			return panel.VisibleItems.Select(i => i.Control.Content);
		}

		[Fact]
		public void ChangesOfAnObservableSourceAndOfItsItemsReachTheRows()
		{
			var rows = new ObservableCollection<Row>(Rows(100));
			Show(rows, out ListItemsPanel panel);

			// The insert at 0 shifts the rows, so RemoveAt(2) removes Row 1 and leaves New, Row 0,
			// Row 2.
			rows.Insert(0, new Row("New"));
			rows.RemoveAt(2);
			StandInHost.Layout();
			Assert.Equal(new object[] { "New", "Row 0", "Row 2" }, Shown(panel).Take(3));

			rows[1] = new Row("Replaced");
			StandInHost.Layout();
			Assert.Equal(new object[] { "New", "Replaced", "Row 2" }, Shown(panel).Take(3));

			// rows[2] is Row 2; renaming it raises PropertyChanged and changes the shown content
			// without any collection change.
			rows[2].Name = "Renamed";
			StandInHost.Layout();
			Assert.Equal("Renamed", panel.VisibleItems[2].Control.Content);
		}

		[Fact]
		public void APanMovesTheListAndAFlickCarriesItOnByTheClockAndSlowsToRestWithinBounds()
		{
			List<Row> rows = Rows(1000);
			Show(rows, out ListItemsPanel panel);
			double height = panel.VisibleItems[0].Control.DesiredSize.Height;

			// The moves add up, one row height and then two more, bringing rows[3] to the top; the
			// last argument is what the release carries on, and a zero point leaves the list where
			// the pan stopped.
			StandInHost.Drag(panel.VisibleItems[0].Control, new[] { new Point(0, -height), new Point(0, -2 * height) }, new Point());
			Assert.Same(rows[3], panel.VisibleItems[0].Data);

			// One more row of panning brings rows[4] to the top, and the flick of 3000 carries on
			// from there.
			StandInHost.Drag(panel.VisibleItems[0].Control, new[] { new Point(0, -height) }, new Point(0, -3000));
			Assert.Same(rows[4], panel.VisibleItems[0].Data);
			// Half way through its 100 frames the flick has come more than half of its way.
			StandInHost.Advance(TimeSpan.FromSeconds(0.8));
			int moving = panel.VisibleItems[0].Index;
			StandInHost.Advance(TimeSpan.FromSeconds(3));
			int rest = panel.VisibleItems[0].Index;
			// From index 4, half the way is 4 + (rest − 4) / 2, so the lower bound of one more
			// than that means past half, and the upper bound means the list is still moving.
			Assert.InRange(moving, 5 + (rest - 4) / 2, rest - 1);
			// The flick carries about 3000 / height rows beyond row 4, with one row of slack
			// either side.
			Assert.InRange(rest, 3 + (int)(3000 / height), 5 + (int)(3000 / height));

			// A flick back past the top bounces back to the first row.
			StandInHost.Drag(panel.VisibleItems[0].Control, new[] { new Point(0, height) }, new Point(0, 20000));
			// Six seconds lets the bounce finish, after which the first row must sit at Y 0 to
			// three decimals.
			StandInHost.Advance(TimeSpan.FromSeconds(6));
			Assert.Same(rows[0], panel.VisibleItems[0].Data);
			Assert.Equal(0, System.Windows.Controls.Primitives.LayoutInformation.GetLayoutSlot(panel.VisibleItems[0].Control).Y, 3);
		}

		[Fact]
		public void AFilterAppliedWhileScrolledFarDownShowsTheMatchingRowsFromTheTop()
		{
			var list = Show(Rows(400), out ListItemsPanel panel);
			panel.ScrollToIndex(300);
			StandInHost.Layout();

			// Rows ending in 7 are Row 7, Row 17 and Row 27, and they show from the top even
			// though the list was scrolled to index 300 before.
			list.Filter(new FilterPreset { Field = "Name", Operator = ComparisonOperator.EndsWith, Value = "7" });
			StandInHost.Layout();
			Assert.Equal(new object[] { "Row 7", "Row 17", "Row 27" }, Shown(panel).Take(3));
		}

		[Fact]
		public void ChildCollectionsShownUnderTheirParentsFlattenIntoOneIndexSpace()
		{
			List<Row> parents = Rows(5);
			var list = new TreeList { ItemsSource = parents, DisplayMemberPath = "Name" };
			StandInHost.Start(list);
			ListItemsPanel panel = Find<ListItemsPanel>(list);

			// Registered out of order: the helpers are sorted by their parent row.
			foreach (int p in new[] { 3, 1 })
			{
				// Parent p gets p children, so row 1 gets one child and row 3 gets three.
				var child = new TreeHelper(list, list.Root.Records[p]) { ItemsSource = Enumerable.Range(0, p).Select(i => new Row("Child " + p + "." + i)).ToList() };
				list.Root.Show(child);
			}
			panel.ScrollToIndex(0);
			StandInHost.Layout();

			// Nine entries: the five parents plus 1 + 3 children, with each run of children right
			// after its parent.
			Assert.Equal(new object[] { "Row 0", "Row 1", "Child 1.0", "Row 2", "Row 3", "Child 3.0", "Child 3.1", "Child 3.2", "Row 4" }, Shown(panel));
		}

		[Fact]
		public void AnEmptySourceThatNamesNoItemTypeIsBoundOnceItsFirstItemArrives()
		{
			// The element type is object, so the row type is only known from the first item added.
			var rows = new ObservableCollection<object>();
			Show(rows, out ListItemsPanel panel);
			Assert.Empty(panel.VisibleItems);

			rows.Add(new Row("First"));
			StandInHost.Layout();
			Assert.Equal(new object[] { "First" }, Shown(panel));
		}
	}
}
