namespace Infragistics.Toolkit.Controls.Editors
{
	/// <summary>
	/// The date picker of the toolkit controls. The toolkit's design store names it to reach this assembly.
	/// </summary>
	public class DatePicker
	{
	}
}
