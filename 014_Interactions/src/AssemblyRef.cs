/*
 * Holds internal string constants for the assembly name, product, base description and a product
 * title suffix.
 */
using System.Reflection;

internal class AssemblyRef
{
	internal const string AssemblyName = "CyviDor.Controls.Interactions.XamMessageBox.v15.1";
	internal const string AssemblyProduct = "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase = "MessageBox Component for WP8";
	internal const string ProductTitleSuffix = " [Trial]";
}
