/*
 * Holds compile-time string constants giving the assembly name, product, description base and a
 * title suffix.
 */
using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

class AssemblyRef
{

	internal const string AssemblyName = "CyviDor.Controls.Interactions.XamWindow.v15.1";
	internal const string AssemblyProduct = "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase = "Window Component for WP8";
	/// <summary>
	/// The leading space lets this be appended directly after a title.
	/// </summary>
	internal const string ProductTitleSuffix = " [Trial]";

}
