namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Types of FNC1 modes
	/// </summary>
	public enum Fnc1Mode
	{
		/// <summary>
		/// No FNC1 encoding
		/// </summary>
		None,

		/// <summary>
		/// GS1 encoding
		/// </summary>
		Gs1,

		/// <summary>
		/// Industry encoding
		/// </summary>
		Industry
	}
}
