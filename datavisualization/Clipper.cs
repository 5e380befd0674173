namespace Infragistics
{
	/// <summary>
	/// Clips shapes against a target. The data visualization design store names it to reach this assembly.
	/// </summary>
	public class Clipper
	{
	}
}
