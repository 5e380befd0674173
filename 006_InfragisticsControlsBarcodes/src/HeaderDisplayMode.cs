namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// The mode of the ECI (Extended Channel Interpretation) header
	/// </summary>
	public enum HeaderDisplayMode
	{
		/// <summary>
		/// Hide the ECI header
		/// </summary>
        Hide,

		/// <summary>
		/// Show the ECI header
		/// </summary>
        Show
	}
}
