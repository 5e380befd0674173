using System.Collections.Generic;
using System.Reflection;

/// <summary>
///   A usage notice of a design assembly: the runtime assembly that a store describes and what was done with it.
///   One source, linked into every design assembly.
/// </summary>
internal class RequestData
{
	public RequestData(Assembly assembly, string action)
	{
		this.Assembly = assembly;
		this.Action = action;
	}

	public Assembly Assembly { get; private set; }

	public string Action { get; private set; }

	/// <summary>The fields that are posted: the described assembly's name and version, and the action.</summary>
	public IEnumerable<KeyValuePair<string, string>> ToFields()
	{
		AssemblyName name = this.Assembly.GetName();
		yield return new KeyValuePair<string, string>("assembly", name.Name);
		yield return new KeyValuePair<string, string>("version", name.Version.ToString());
		yield return new KeyValuePair<string, string>("action", this.Action);
	}
}
