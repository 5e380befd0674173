using Infragistics.Collections;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Represents a collection of <see cref="SortPreset"/>.
	/// </summary>
	public class SortPresetCollection : CollectionBase<SortPreset>
	{
	}
}
