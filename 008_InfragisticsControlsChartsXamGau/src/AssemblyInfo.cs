using Microsoft.Windows.Design.Metadata;

// The designer finds this assembly's metadata store through this attribute.
[assembly: ProvideMetadata(typeof(Infragistics.Controls.Charts.XamGaugeDesign.MetadataStore))]
