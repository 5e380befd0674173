namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// The method by which the barcode fills the bars
	/// </summary>
	public enum BarsFillMode
	{
		/// <summary>
		/// The width of each element is determined by the value of the XDimension property and the size of the control
		/// </summary>
		FillSpace,

		/// <summary>
		/// Uses as much of the space as possible, but makes sure that all of the barcode's bars are the same width. (May 
		/// leave whitespace).
		/// </summary>
		EnsureEqualSize
	}
}
