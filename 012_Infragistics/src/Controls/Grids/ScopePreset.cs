using Infragistics.Controls.Interactions;
using System.Windows;

namespace Infragistics.Controls.Grids
{
	///<summary>
	/// Represents a <see cref="Preset"/> that can be used in conjunction with <see cref="ScopePresetCollection"/>.
	///</summary>
	public class ScopePreset : Preset
	{
	}
}
