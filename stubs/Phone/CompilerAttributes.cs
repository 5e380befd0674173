// Stand-in for the compiler marker attributes that the phone controls' assemblies carried: markers only, no behaviour.
namespace System.Runtime.CompilerServices
{
	/// <summary>Marks a field or property whose reference is meant to be weak; a marker only.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public sealed partial class WeakAttribute : Attribute
	{
	}

	/// <summary>Keeps a member's name from an obfuscator; a marker only.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed partial class DontObfuscateAttribute : Attribute
	{
	}
}
