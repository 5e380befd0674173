namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Tables of the QR code symbology.
	/// </summary>
	internal class QRCodeAlgorithm : BarcodeAlgorithm
	{
		/// <summary>
		/// The number of characters a version 40 symbol holds, indexed [(int)EncodingMode][(int)QRCodeErrorCorrectionLevel]
		/// (rows Numeric, Alphanumeric, Byte, Kanji; columns Medium, Low, High, Quartil).
		/// </summary>
		internal static readonly int[][] MaxDataLength = new int[][]
		{
			new int[] { 5596, 7089, 3057, 3993 },
			new int[] { 3391, 4296, 1852, 2420 },
			new int[] { 2331, 2953, 1273, 1663 },
			new int[] { 1435, 1817, 784, 1024 }
		};
	}
}
