namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Represents every Mode Indicator defined in the specification
	/// </summary>
	public enum ModeIndicator
	{
		/// <summary>
		/// Numbering starts at 2, and the members that follow run to 6.
		/// </summary>
		Mode2 = 2,

		Mode3,

		Mode4,

		Mode5,

		Mode6
	}
}
