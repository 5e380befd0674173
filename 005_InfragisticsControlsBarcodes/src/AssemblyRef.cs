using System.Reflection;

/// <summary>
/// Helper type that defines values of assembly level attributes.
/// </summary>
internal class AssemblyRef
{
    internal const string AssemblyName = "CyviDor.Controls.Barcodes.BarcodeReader.v15.1";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "BarcodeReader Component for WP8";
    internal const string ProductTitleSuffix = " [Trial]";
}
