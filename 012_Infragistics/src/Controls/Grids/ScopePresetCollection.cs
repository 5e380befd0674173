using System.Windows;
using Infragistics.Collections;
using Infragistics.Controls.Grids;

namespace Infragistics.Controls.Grids
{
	///<summary>
	/// Represents a collection of <see cref="ScopePreset"/>.
	///</summary>
	public class ScopePresetCollection : CollectionBase<ScopePreset>
	{
	}
}
