/*
 * Exercises XamList commands, drill-down, filtering, search, grouping and sorting through xUnit
 * facts. Most facts build a fresh list with Show, fire a command through Click or a direct tap on
 * a row, and then compare the names that Shown reads back. Where compiles a
 * FieldComparisonCondition's expression and runs it over a new family. Find walks the visual tree
 * to reach the items panel that the grouping fact inspects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Xunit;

namespace XamListCommands.Tests
{
	using Infragistics;
	using Infragistics.Controls.Grids;
	using Infragistics.Controls.Grids.Primitives;

	/// <summary>
	/// The values are out of declaration order (Low 1, Medium 3, High 5); the sort fact expects
	/// ordering by value, giving Carl, Anton, anna.
	/// </summary>
	public enum Level { Low = 1, High = 5, Medium = 3 }

	public class Person
	{
		public string Name { get; set; }
		public int Age { get; set; }
		public DateTime Born { get; set; }
		public Level Level { get; set; }
		public List<Person> Children { get; set; } = new List<Person>();
		public List<Person> Friends { get; set; } = new List<Person>();
	}

	/// <summary>
	/// Serves as the Parent of a Condition so it knows the record type is Person; the last
	/// assertion shows that without a Parent, Expression is null.
	/// </summary>
	public class People : IRecordFilter
	{
		/// <summary>
		/// Builds a new CachedTypedInfo on every read.
		/// </summary>
		public CachedTypedInfo ObjectTypedInfo { get { return new CachedTypedInfo { CachedType = typeof(Person) }; } }
	}

	public class Condition : FieldComparisonCondition
	{
		/// <summary>
		/// Returns GetCurrentExpression so that Where can cast and compile it.
		/// </summary>
		public Expression Expression { get { return this.GetCurrentExpression(); } }
	}

	public class OlderThan : ICustomFilter
	{
		/// <summary>
		/// Unboxes value as int, so a value of any other type throws InvalidCastException; with 40
		/// only Carl (45) passes.
		/// </summary>
		public bool Filter(object record, object value) { return ((Person)record).Age > (int)value; }
	}

	// One class: the stand-in host is shared, so these run one after another.
	public class XamListCommandsTests
	{
		/// <summary>
		/// A new list on each call keeps facts from seeing each other's changes; only anna has
		/// children and friends.
		/// </summary>
		private static List<Person> Family()
		{
			return new List<Person>
			{
				new Person { Name = "anna", Age = 30, Born = new DateTime(1990, 5, 1, 8, 0, 0), Level = Level.High,
					Children = { new Person { Name = "ben" }, new Person { Name = "bea" } }, Friends = { new Person { Name = "dora" } } },
				new Person { Name = "Carl", Age = 45, Born = new DateTime(1975, 2, 3), Level = Level.Low },
				new Person { Name = "Anton", Age = 12, Born = new DateTime(2008, 9, 9), Level = Level.Medium },
			};
		}

		private static XamList Show(IList<Person> people, out Button button)
		{
			var list = new XamList { ItemsSource = people, DisplayMemberPath = "Name" };
			button = new Button();
			var grid = new Grid();
			grid.Children.Add(list);
			grid.Children.Add(button);
			StandInHost.Start(grid);
			return list;
		}

		private static string[] Shown(XamList list)
		{
			// Reads Name from each item's Data in Items order, so the array reflects the current
			// filter, search and sort.
			return list.Items.Select(item => ((Person)item.Data).Name).ToArray();
		}

		// A tap on the button runs the list command; the source is unhooked afterwards.
		private static void Click(Button button, XamList list, XamListCommands type, FilterPreset preset = null, string group = null)
		{
			// Hooks the button's Click to the given command, with the list as its target.
			var source = new XamListCommandSource { CommandType = type, FilterPreset = preset, JumpToGroupName = group, EventName = "Click", Parameter = list, SourceElement = button };
			StandInHost.Tap(button);
			StandInHost.Layout();
			// Without unhooking, a later tap would also rerun this source's command.
			source.SourceElement = null;
		}

		private static string[] Where(Condition condition)
		{
			var keep = ((Expression<Func<Person, bool>>)condition.Expression).Compile();
			return Family().Where(keep).Select(p => p.Name).ToArray();
		}

		private static T Find<T>(DependencyObject root) where T : DependencyObject
		{
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(root, i);
				// Checks the child before its descendants, so the first match in depth-first order
				// wins.
				T found = child as T ?? Find<T>(child);
				if (found != null) return found;
			}
			return null;
		}

		[Fact]
		public void DrillDownOnARowShowsItsChildrenAndGoBackReturns()
		{
			XamList list = Show(Family(), out Button button);
			Assert.False(list.CanGoBack());
			// An int 20 keeps anna (30) and Carl (45), hiding Anton (12).
			Click(button, list, XamListCommands.ApplyFilter, new FilterPreset { Field = "Age", Operator = ComparisonOperator.GreaterThan, Value = 20 });
			// After filtering, item 0 is anna, the only person with children.
			ListItemControl row = list.Items[0].Control;
			var drill = new ListItemControlCommandSource { CommandType = ListItemControlCommands.DrillDown, EventName = "Tap", SourceElement = row };

			StandInHost.Tap(row);
			StandInHost.Layout();
			Assert.Equal(new[] { "ben", "bea" }, Shown(list));
			Assert.True(drill.Handled);
			Assert.True(list.CanGoBack());

			// The child level starts unfiltered; going back restores the parent's filter.
			Click(button, list, XamListCommands.GoBack);
			Assert.Equal(new[] { "anna", "Carl" }, Shown(list));
			Assert.False(list.CanGoBack());
		}

		[Fact]
		public void DrillDownFollowsTheTargetPathOfItsSettings()
		{
			XamList list = Show(Family(), out Button button);
			ListItemControl row = list.Items[0].Control;
			// No CommandType is set; the tap still drills down, following Friends instead of
			// Children.
			new ListItemControlCommandSource { DrillDownSettings = new DrillDownSettings { DrillDownTargetPath = "Friends" }, EventName = "Tap", SourceElement = row };

			StandInHost.Tap(row);
			StandInHost.Layout();
			Assert.Equal(new[] { "dora" }, Shown(list));
		}

		[Fact]
		public void ApplyFilterShowsTheRowsThatPassAndToggleFilterStateLiftsAndRestoresIt()
		{
			XamList list = Show(Family(), out Button button);

			// The value is the string "20" here, yet the result matches the int preset used in the
			// drill-down fact.
			Click(button, list, XamListCommands.ApplyFilter, new FilterPreset { Field = "Age", Operator = ComparisonOperator.GreaterThan, Value = "20" });
			Assert.Equal(new[] { "anna", "Carl" }, Shown(list));

			Click(button, list, XamListCommands.ToggleFilterState);
			// Lifting the filter brings Anton back in source order.
			Assert.Equal(new[] { "anna", "Carl", "Anton" }, Shown(list));
			Click(button, list, XamListCommands.ToggleFilterState);
			Assert.Equal(new[] { "anna", "Carl" }, Shown(list));

			// The custom filter replaces the Age filter, so anna (30) no longer passes.
			Click(button, list, XamListCommands.ApplyFilter, new FilterPreset { CustomFilter = new OlderThan(), Value = 40 });
			Assert.Equal(new[] { "Carl" }, Shown(list));
		}

		[Fact]
		public void SearchHoldsWhileSearchingInItsScopeAndClearSearchLiftsIt()
		{
			XamList list = Show(Family(), out Button button);
			list.CurrentSearchText = "AN";
			// Setting the text alone hides nothing; the search applies once ToggleSearchState
			// turns it on.
			Assert.Equal(3, Shown(list).Length);

			Click(button, list, XamListCommands.ToggleSearchState);
			// "AN" matches anna and Anton regardless of case; Carl has no "an".
			Assert.Equal(new[] { "anna", "Anton" }, Shown(list));

			list.SelectedScopePreset = new ScopePreset { Field = "Level" };
			// With Level as scope the text is matched against the level, and only Low contains
			// "ow".
			list.CurrentSearchText = "ow";
			Assert.Equal(new[] { "Carl" }, Shown(list));

			Click(button, list, XamListCommands.ClearSearch);
			Assert.Equal(new[] { "anna", "Carl", "Anton" }, Shown(list));
		}

		[Fact]
		public void JumpToGroupScrollsToTheFirstRowOfTheGroup()
		{
			// i % 3 picks Low, Medium, High in turn, so each level gets 20 of the 60 rows.
			var people = Enumerable.Range(0, 60).Select(i => new Person { Name = "P" + i, Level = (Level)new[] { 1, 3, 5 }[i % 3] }).ToList();
			XamList list = Show(people, out Button button);
			list.Grouping = new Grouping { GroupByMemberPath = "Level" };
			StandInHost.Layout();
			ListItemsPanel panel = Find<ListItemsPanel>(list);
			Assert.Equal(Level.High, ((Person)panel.VisibleItems[0].Data).Level);

			Click(button, list, XamListCommands.JumpToGroup, group: "Low");
			// Low's first row sits at index 20, after the 20-row High group.
			Assert.Equal(20, panel.VisibleItems[0].Index);
			Assert.Equal(Level.Low, ((Person)panel.VisibleItems[0].Data).Level);
			// No person has a level named "None", so there is no such group.
			Assert.False(list.CanJumpToGroup("None"));
		}

		[Fact]
		public void SortPresetOrdersTheRowsAndEnumFieldsByValue()
		{
			var people = new ObservableCollection<Person>(Family());
			XamList list = Show(people, out Button button);

			list.SelectedSortPreset = new SortPreset { Field = "Level" };
			Assert.Equal(new[] { "Carl", "Anton", "anna" }, Shown(list));

			list.SelectedSortPreset = new SortPreset { Field = "Name" };
			// Case-insensitive order puts anna before Anton.
			Assert.Equal(new[] { "anna", "Anton", "Carl" }, Shown(list));
			list.SelectedSortPreset = new SortPreset { Field = "Name", IsCaseSensitive = true };
			// Case-sensitive order puts capitals first: Anton, Carl, then anna.
			Assert.Equal(new[] { "Anton", "Carl", "anna" }, Shown(list));

			// A row added to the source takes its place in the order.
			people.Add(new Person { Name = "Bo" });
			// The ObservableCollection raises a change, and Bo lands between Anton and Carl under
			// the case-sensitive sort.
			Assert.Equal(new[] { "Anton", "Bo", "Carl", "anna" }, Shown(list));
		}

		[Fact]
		public void FieldComparisonConditionKeepsExactlyTheMatchingItems()
		{
			// StartsWith ignores case by default, so "AN" matches anna and Anton.
			Assert.Equal(new[] { "anna", "Anton" }, Where(new Condition { Parent = new People(), FieldName = "Name", FieldType = typeof(string), Operator = ComparisonOperator.StartsWith, FilterValue = "AN" }));
			// With CaseSensitive only Anton starts with "An".
			Assert.Equal(new[] { "Anton" }, Where(new Condition { Parent = new People(), FieldName = "Name", FieldType = typeof(string), Operator = ComparisonOperator.StartsWith, FilterValue = "An", CaseSensitive = true }));
			// Age 30 or less keeps anna (30) and Anton (12).
			Assert.Equal(new[] { "anna", "Anton" }, Where(new Condition { Parent = new People(), FieldName = "Age", FieldType = typeof(int), Operator = ComparisonOperator.LessThanOrEqual, FilterValue = 30 }));
			// Dates compare by their day.
			Assert.Equal(new[] { "anna" }, Where(new Condition { Parent = new People(), FieldName = "Born", FieldType = typeof(DateTime), Operator = ComparisonOperator.Equals, FilterValue = new DateTime(1990, 5, 1) }));
			// The string is read as a date; anna (1990) and Anton (2008) are after 1980, Carl
			// (1975) is not.
			Assert.Equal(new[] { "anna", "Anton" }, Where(new Condition { Parent = new People(), FieldName = "Born", FieldType = typeof(DateTime), Operator = ComparisonOperator.GreaterThan, FilterValue = "1980-01-01" }));

			// Without a Parent the condition has no record type, and Expression is null.
			Assert.Null(new Condition { FieldName = "Name", FieldType = typeof(string), FilterValue = "anna" }.Expression);
		}
	}
}
