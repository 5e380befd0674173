using System;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Values are bit flags so several symbologies can be combined in one request.
    /// </summary>
    [Flags]
    public enum Symbology
    {
        /// <summary>
        /// Unspecified symbology.
        /// </summary>
        Unspecified = 0,

        /// <summary>
        /// Code 39 symbology.
        /// </summary>
        Code39 = 1 << 0,

        /// <summary>
        /// Code 39 Extended symbology.
        /// </summary>
        Code39Ext = 1 << 1,

        /// <summary>
        /// Code 128 symbology.
        /// </summary>
        Code128 = 1 << 2,

        /// <summary>
        /// This barcode symbology is similar to the UPC-A, except it has one extra leading zero.
        /// </summary>
        Ean13 = 1 << 3,

        /// <summary>
        /// EAN-8 symbology.
        /// </summary>
        Ean8 = 1 << 4,

        /// <summary>
        /// The UPC is usually structured differently depending on the surrounding packaging or other aspects such as peculiarities in pricing conventions.
        /// </summary>
        UpcA = 1 << 5,

        /// <summary>
        /// This barcode symbology encodes a 12 digit UPC-A barcode as a 6-digit code. UPC-E can be used for small products where space is a constraint, and omits extra zeros or characters in the representation.
        /// </summary>
        UpcE = 1 << 6,

        /// <summary>
        /// International Article Number as well as Uniform Code Council barcode symbologies.
        /// </summary>
        EanUpc = Symbology.Ean13 | Symbology.Ean8 | Symbology.UpcA | Symbology.UpcE,

        /// <summary>
        /// Interleaved 2 of 5 symbology.
        /// </summary>
        Interleaved2Of5 = 1 << 7,

        /// <summary>
        /// This symbology is a matrix code that primarily stores the text encoded in the code, as well as URLs or other text. It has a high error correcting capability.
        /// </summary>
        QRCode = 1 << 14,

        /// <summary>
        /// Linear barcode.
        /// </summary>
        Linear = Code128 | Code39 | Code39Ext | Ean13 | Ean8 | UpcA | UpcE | Interleaved2Of5,

        /// <summary>
        /// All barcode symbologies.
        /// </summary>
        All = Linear | QRCode,
    }

    [Flags]
    public enum SymbolOrientation
    {
        /// <summary>
        /// Symbol orientation is unspecified.
        /// </summary>
        Unspecified = 0,

        /// <summary>
        /// Symbol orientation is horizontal.
        /// </summary>
        Horizontal = 1 << 0,

        /// <summary>
        /// Symbol orientation is vertical.
        /// </summary>
        Vertical = 1 << 1,
    }
}
