using System.ComponentModel;
using System.Reflection;

/// <summary>
///   The property-grid category of a tracked control's properties. One source, linked into every design assembly.
/// </summary>
internal class CategoryAttributeAnalytics : CategoryAttribute
{
	public CategoryAttributeAnalytics(string category, Assembly assembly, string typeName)
		: base(category)
	{
	}
}
