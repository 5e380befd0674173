using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

/// <summary>
///   The string resources of an assembly: one source, linked into every assembly that has a <c>src/SR.resx</c>
///   (embedded as <c>SR.resources</c>). Resources registered through <see cref="AddResource"/> are asked first,
///   the last registered first; a key found nowhere gives back the key itself.
/// </summary>
internal static class SR
{
	private static readonly ResourceManager OwnResources = new ResourceManager("SR", typeof(SR).Assembly);
	private static readonly List<KeyValuePair<string, ResourceManager>> RegisteredResources = new List<KeyValuePair<string, ResourceManager>>();

	public static string GetString(string name)
	{
		lock (RegisteredResources)
		{
			for (int i = RegisteredResources.Count - 1; i >= 0; i--)
			{
				string text = Lookup(RegisteredResources[i].Value, name);
				if (text != null)
					return text;
			}
		}
		return Lookup(OwnResources, name) ?? name;
	}

	public static string GetString(string name, params object[] args)
	{
		return string.Format(CultureInfo.CurrentCulture, GetString(name), args);
	}

	public static void AddResource(string name, Assembly assembly)
	{
		lock (RegisteredResources)
			RegisteredResources.Add(new KeyValuePair<string, ResourceManager>(name, new ResourceManager(name, assembly)));
	}

	public static void RemoveResource(string name)
	{
		lock (RegisteredResources)
			RegisteredResources.RemoveAll(entry => entry.Key == name);
	}

	private static string Lookup(ResourceManager resources, string name)
	{
		try
		{
			return resources.GetString(name, CultureInfo.CurrentUICulture);
		}
		catch (MissingManifestResourceException)
		{
			return null;
		}
	}
}
