using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics;
using Infragistics.Controls.Grids;

/// <summary>
/// Adds a XamList of people sorted by an enum field, and a button whose command source applies an age filter; the
/// action taps the button, then drills down into the first row through its command source and goes back, printing
/// the rows the list shows at each step.
/// </summary>
static class XamListCommandsExample
{
	public enum Level { Low = 1, Medium = 3, High = 5 }

	public class Person
	{
		public string Name { get; set; }
		public int Age { get; set; }
		public Level Level { get; set; }
		public List<Person> Children { get; set; } = new List<Person>();
	}

	public static Action Add(Panel page)
	{
		var list = new Infragistics.Controls.Grids.XamList { DisplayMemberPath = "Name", Height = 200 };
		list.SelectedSortPreset = new SortPreset { Field = "Level" };
		list.ItemsSource = new List<Person>
		{
			new Person { Name = "anna", Age = 30, Level = Level.High, Children = { new Person { Name = "ben" }, new Person { Name = "bea" } } },
			new Person { Name = "Carl", Age = 45, Level = Level.Low },
			new Person { Name = "Anton", Age = 12, Level = Level.Medium },
		};
		var button = new Button { Content = "Adults" };
		new XamListCommandSource { CommandType = XamListCommands.ApplyFilter, EventName = "Click", SourceElement = button, Parameter = list,
			FilterPreset = new FilterPreset { Field = "Age", Operator = ComparisonOperator.GreaterThan, Value = "20" } };
		page.Children.Add(button);
		page.Children.Add(list);

		return () =>
		{
			string sorted = Rows(list);
			StandInHost.Tap(button);
			StandInHost.Layout();
			string filtered = Rows(list);
			ListItemControl row = list.Items[list.Items.Count - 1].Control;
			new ListItemControlCommandSource { CommandType = ListItemControlCommands.DrillDown, EventName = "Tap", SourceElement = row };
			StandInHost.Tap(row);
			StandInHost.Layout();
			string children = Rows(list);
			list.GoBack();
			StandInHost.Layout();
			Console.WriteLine("XamList commands: sorted by level " + sorted + "; filtered age > 20 " + filtered
				+ "; drilled into anna " + children + "; back " + Rows(list) + ", can go back " + list.CanGoBack());
		};
	}

	static string Rows(Infragistics.Controls.Grids.XamList list)
	{
		return "[" + string.Join(", ", list.Items.Select(item => ((Person)item.Data).Name)) + "]";
	}
}
