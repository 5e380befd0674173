using System.ComponentModel;
using System.Reflection;

/// <summary>
///   The property-grid category of a tracked control's properties, keeping the runtime assembly and the control's
///   short name with it. One source, linked into every design assembly.
/// </summary>
internal class CategoryAttributeAnalytics : CategoryAttribute
{
	public CategoryAttributeAnalytics(string category, Assembly assembly, string typeName)
		: base(category)
	{
		this.Assembly = assembly;
		this.TypeName = typeName;
	}

	public Assembly Assembly { get; private set; }

	public string TypeName { get; private set; }
}
