/// <summary>
///   Looks up localized strings for the authentication controls.
/// </summary>
internal class SRAC
{
	/// <summary>
	///   Initializes a new instance of the <see cref="SRAC"/> class.
	/// </summary>
	public SRAC() {
	}

	/// <summary>
	///   Looks up a localized resource of type System.String.
	/// </summary>
	public static string GetString(string resourceName)
	{
		return SR.GetString(resourceName);
	}

	/// <summary>
	///   Looks up a localized resource of type System.String and formats it with the given arguments.
	/// </summary>
	internal static string GetString(string resourceName, params object[] args)
	{
		return SR.GetString(resourceName, args);
	}
}
