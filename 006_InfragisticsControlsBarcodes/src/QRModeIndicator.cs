using System;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Mode indicators used in the data encodation of a QR Code barcode.
	/// </summary>
    enum QRModeIndicator
    {
        /// <summary>
        /// ECI
        /// </summary>
        Eci = 111,

        /// <summary>
        /// Numeric
        /// </summary>
        Numeric = 1, //1

        /// <summary>
        /// Alpanumeric
        /// </summary>
        Alphanumeric = 1 << 3 | 2, //1010

        /// <summary>
        /// Byte
        /// </summary> 
        Byte = 100,

        /// <summary>
        /// Kanji
        /// </summary>
        Kanji = 1000,
    
        /// <summary>
        /// Structured append mode
        /// </summary>
        StructuredAppend = 1 << 3 | 2 | 1, //1011

        /// <summary>
        /// FNC1 first position
        /// </summary>
        Fnc1First = 101,

        /// <summary>
        /// FNC1 second position
        /// </summary>
        Fnc1Second = 1001,

        /// <summary>
        /// Terminator - end indicator
        /// </summary>
        Terminator = 0
    }
}
