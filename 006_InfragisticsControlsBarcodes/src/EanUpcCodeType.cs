namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// The data format.
	/// </summary>
	public enum EanUpcCodeType
	{
		/// <summary>
		/// EAN-13 uses a 13-character data format.
		/// </summary>
		Ean13,

		/// <summary>
		/// EAN-8 uses an 8-character data format.
		/// </summary>
		Ean8,

		/// <summary>
		/// UPC-A uses a 12-character data format.
		/// </summary>
		UpcA,

		/// <summary>
		/// UPC-E uses a compressed, 6-character data format.
		/// </summary>
		UpcE
	}
}
