namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// The data format.
	/// </summary>
	public enum GS1CodeType
	{
		/// <summary>
		/// GS1 Databar Omnidirectional
		/// </summary>
		Omnidirectional,

		/// <summary>
		/// GS1 Databar Stacked Omnidirectional
		/// </summary>
		StackedOmnidirectional,

		/// <summary>
		/// GS1 Databar Expanded
		/// </summary>
		Expanded,

		/// <summary>
		/// GS1 Databar Truncated
		/// </summary>
		Truncated,

		/// <summary>
		/// GS1 Databar Stacked
		/// </summary>
		Stacked,

		/// <summary>
		/// GS1 Databar Limited
		/// </summary>
		Limited
	}
}
