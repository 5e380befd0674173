using System;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Undefined is -1 so Numeric starts at 0.
    /// </summary>
    public enum ReaderEncodingMode
    {
        /// <summary>
        /// Undefined coding mode.
        /// </summary>
        Undefined = -1,

        /// <summary>
        /// Data contains only decimal digits - '0' through '9'.
        /// </summary>
        Numeric = 0,

        /// <summary>
        /// Data contains only upper-case character '0' through '9', A-Z, " ", $, %, *, +, -, " ", /.
        /// </summary>
        Alphanumeric = 1,

        /// <summary>
        /// An arbitrary set of bytes.
        /// </summary>
        Byte = 2,

        /// <summary>
        /// Data may consist of Japanese syllabic symbol and Chinese characters.
        /// </summary>
        Kanji = 3,
    }
}
