/// <summary>
/// Groups the assembly name, product, description base and title suffix as internal compile-time
/// string constants.
/// </summary>
internal class AssemblyRef
{
	internal const string AssemblyName = "CyviDor.Controls.Charts.XamGauge.v15.1";
	internal const string AssemblyProduct = "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase = "Gauge Component for WP8";
	internal const string ProductTitleSuffix = " [Trial]";
}
