/*
 * Holds internal string constants for the assembly's name, product and description metadata, plus
 * a title suffix starting with a space.
 */
using System.Collections.Generic;

internal class AssemblyRef
{
	internal const string AssemblyName = "CyviDor.Controls.Grids.XamList.v15.1";
	internal const string AssemblyProduct = "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase = "List Component for WP8";
    internal const string ProductTitleSuffix = " [Trial]";
}
