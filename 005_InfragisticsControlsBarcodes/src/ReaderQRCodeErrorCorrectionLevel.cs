namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Numeric values are not in strength order: Medium is 0, Low 1, High 2, Quartil 3.
    /// </summary>
    public enum ReaderQRCodeErrorCorrectionLevel
    {
        /// <summary>
        /// Low error correction level.
        /// </summary>
        Low = 1,

        /// <summary>
        /// Medium error correction level.
        /// </summary>
        Medium = 0,

        /// <summary>
        /// Quartil error correction level.
        /// </summary>
        Quartil = 3,

        /// <summary>
        /// High error correction level.
        /// </summary>
        High = 2
    }
}
