/// <summary>
/// Holds compile-time string constants for the design assembly's name, product, description and an
/// empty title suffix; the internal ones are usable across the assembly.
/// </summary>
internal class AssemblyRef {
    const string DesignAssemblyNameSuffix = ".Design";
    internal const string AssemblyName = "CyviDor.Controls.Charts.XamTreemap.v15.1.Design";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Treemap Component for WP8 - Design Assembly";
    internal const string ProductTitleSuffix = "";
} 
