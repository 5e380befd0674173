/// <summary>
/// Holds constant assembly metadata strings: the assembly name, product, description base and a
/// suffix appended to the product title.
/// </summary>
internal class AssemblyRef
{
    internal const string AssemblyName = "CyviDor.Controls.Interactions.XamRating.v15.1";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Rating Component for WP8";
    internal const string ProductTitleSuffix = " [Trial]";
}
