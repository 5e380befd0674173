// This is an auto-generated file.  Please do not edit.

using System.Reflection;
using System.Resources;

internal class AssemblyRef
{
	#region Constants
	private const string DesignAssemblyNameSuffix	= ".Design";

	internal const string AssemblyName				= "CyviDor.DataVisualization.v15.1.Design";
	internal const string AssemblyProduct			= "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase	= "DataVisualization Shared Library for WP8 - Design Assembly";
	internal const string ProductTitleSuffix = "";
	#endregion
} 
