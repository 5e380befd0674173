/*
 * Gives the design-time attribute table provider MetadataStore an explicit public parameterless
 * constructor.
 */
namespace Infragistics.DataVisualizationDesign
{
	internal partial class MetadataStore : Microsoft.Windows.Design.Metadata.IProvideAttributeTable
	{
		public MetadataStore()
		{
		}
	}
}
