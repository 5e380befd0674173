/// <summary>
/// Groups internal string constants giving an assembly name, product name, description base and a
/// title suffix.
/// </summary>
internal class AssemblyRef
{
    internal const string AssemblyName = "CyviDor.Controls.Barcodes.v15.1";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Barcode Components for WP8";
    internal const string ProductTitleSuffix = " [Trial]";
}
