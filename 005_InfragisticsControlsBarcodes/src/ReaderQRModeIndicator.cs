using System;
using System.Linq;
using System.Text;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Mode indicators of QR code.
    /// </summary>
    internal enum ReaderQRModeIndicator
    {
        /// <summary>
        /// Encoding rules have special requirements.
        /// </summary>
        Eci = 111,

        /// <summary>
        /// Data contains only decimal digits - '0' through '9'.
        /// </summary>
        Numeric = 1,

        /// <summary>
        /// Data contains only characters 0-9, A-Z (upper-case only), space, dollar, percent, asterisk, plus, hyphen, period, slash, and colon.
        /// </summary>
        Alphanumeric = 10,

        /// <summary>
        /// Data consists of 8-bit bytes.
        /// </summary>
        Byte = 100,

        /// <summary>
        /// Data may consist of characters from the Shift JIS character set.
        /// </summary>
        Kanji = 1000,

        /// <summary>
        /// Used when data needs to be divided into different QR Codes to improve data error resilience.
        /// </summary>
        StructuredAppend = 11,

        /// <summary>
        /// Function 1 placed immediately after initial formatter.
        /// </summary>
        Fnc1First = 101,

        /// <summary>
        /// Function 1 placed after initial 2-digit application identifier.
        /// </summary>
        Fnc1Second = 1001,

        /// <summary>
        /// End of message.
        /// </summary>
        Terminator = 0
    }
}
