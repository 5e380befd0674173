/*
 * For each listed design assembly, loads it, takes the provider type named by its ProvideMetadata
 * attribute, creates that type and reads its attribute table. It then prints how many types the
 * table describes and which of them the toolbox shows, with their categories. Add returns only the
 * action and puts nothing on the page.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;

/// <summary>
/// Plays the designer: finds each design assembly's store through ProvideMetadata, reads its table and prints what it holds.
/// Nothing is added to the page.
/// </summary>
static class DesignExample
{
	private static readonly string[] DesignAssemblies =
	{
		"CyviDor.Controls.Authentication.v15.1.Design",
		"CyviDor.Controls.Charts.XamGauge.v15.1.Design",
		"CyviDor.Controls.Charts.XamTreemap.v15.1.Design",
		"CyviDor.Controls.Grids.XamList.v15.1.Design",
		"CyviDor.Toolkit.v15.1.Design",
		"CyviDor.DataVisualization.v15.1.Design",
		"CyviDor.v15.1.Design",
	};

	public static Action Add(Panel page)
	{
		return () =>
		{
			foreach (string name in DesignAssemblies)
			{
				// If an assembly lacks the attribute, the null result throws here and the
				// assemblies after it are not read.
				Type store = Assembly.Load(name).GetCustomAttribute<ProvideMetadataAttribute>().MetadataProviderType;
				AttributeTable table = ((IProvideAttributeTable)Activator.CreateInstance(store)).AttributeTable;
				// A type is shown only if at least one of its ToolboxBrowsable attributes in the
				// table is true; each ToolboxCategory adds its path in brackets. The query is lazy
				// and runs twice, once for Any and once for Join.
				var shown = table.AttributedTypes
					.Where(t => table.GetCustomAttributes(t).OfType<ToolboxBrowsableAttribute>().Any(a => a.Browsable))
					.Select(t => t.Name + string.Concat(table.GetCustomAttributes(t).OfType<ToolboxCategoryAttribute>().Select(c => " (" + c.CategoryPath + ")")));
				Console.WriteLine(store.FullName + ": " + table.AttributedTypes.Count() + " types described, in the toolbox: "
					+ (shown.Any() ? string.Join(", ", shown) : "none"));
			}
		};
	}
}
