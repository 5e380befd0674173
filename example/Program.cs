using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// The one short example. It plays the hosts' part and no more: it starts an application whose root visual is a phone
/// frame showing a page, lets each area (a class named *Example) put its controls with a little data on the page,
/// drains the dispatcher, runs layout, and lets each area print one line per control of what the control's own code
/// computed. The design area reads each design store's table as the designer would.
/// </summary>
static class Program
{
	static void Main()
	{
		var page = new StackPanel();
		StandInHost.Start(page);
		var reports = new List<Action>();
		IEnumerable<Type> areas = typeof(Program).Assembly.GetTypes()
			.Where(t => t.Name.EndsWith("Example") && t.GetMethod("Add") != null)
			.OrderBy(t => t.Name == "DesignExample").ThenBy(t => t.Name);
		foreach (Type area in areas)
			reports.Add((Action)area.GetMethod("Add").Invoke(null, new object[] { page }));
		StandInHost.Layout();
		StandInHost.Layout();
		foreach (Action report in reports)
			report();
	}
}
