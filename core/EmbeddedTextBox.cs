namespace Infragistics.Controls.Primitives
{
	/// <summary>
	/// The text box embedded in other controls. The core design store names it to reach this assembly.
	/// </summary>
	public class EmbeddedTextBox
	{
	}
}
