/*
 * Groups internal compile-time string constants that describe this assembly's name, product,
 * description and title suffix.
 */
using System.Reflection;
using System.Resources;


class AssemblyRef
{
    internal const string AssemblyName = "CyviDor.Controls.Interactions.XamInfoBox.v15.1";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "InfoBox Component for WP8";
    internal const string ProductTitleSuffix = "";
}
