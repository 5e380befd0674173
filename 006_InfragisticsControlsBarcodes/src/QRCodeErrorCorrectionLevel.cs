namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Determines the level of error correction to which the user wishes to apply to the data when robust printing or display technology are used to encode the barcode system.
	/// </summary>
	public enum QRCodeErrorCorrectionLevel
	{
		/// <summary>
		/// Encodes the QR Code Symbol so that up to approximately 7% of the data can be restored.
		/// </summary>
        Low = 1,

		/// <summary>
		/// Encodes the QR Code Symbol so that up to approximately 15% of the data can be restored.
		/// </summary>
        Medium = 0,

		/// <summary>
		/// Encodes the QR Code Symbol so that up to approximately 25% of the data can be restored.
		/// </summary>
        Quartil = 3,

		/// <summary>
		/// Encodes the QR Code Symbol so that up to approximately 30% of the data can be restored.
		/// </summary>
        High = 2
	}
}
