using System;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Defines the encoding mode for generating the QR code.
	/// </summary>
	public enum EncodingMode
	{
		/// <summary>
		/// Undefined
		/// </summary>
        Undefined = -1,

		/// <summary>
		/// The numeric
		/// </summary>
        Numeric = 0,

		/// <summary>
		/// The alphanumeric
		/// </summary>
        Alphanumeric = 1,

		/// <summary>
		/// Any type of byte data
		/// </summary>
        Byte = 2,

		/// <summary>
		/// The kanji
		/// </summary>
        Kanji = 3
	}  
}
