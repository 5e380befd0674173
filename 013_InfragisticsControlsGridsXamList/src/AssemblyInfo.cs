using Microsoft.Windows.Design.Metadata;

// The designer finds this assembly's metadata store through this attribute.
[assembly: ProvideMetadata(typeof(Infragistics.Controls.Grids.XamListDesign.MetadataStore))]
