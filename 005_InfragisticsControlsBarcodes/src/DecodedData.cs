namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// One symbol read by a decoder service.
    /// </summary>
    internal class DecodedData
    {
        public string Data { get; set; }

        public Symbology Symbology { get; set; }

        /// <summary>
        /// The first pixel of the symbol in the scanline (in the reversed scanline when IsReversed).
        /// </summary>
        public int StartIndex { get; set; }

        /// <summary>
        /// The pixel after the symbol's last one.
        /// </summary>
        public int LastIndex { get; set; }

        public bool IsReversed { get; set; }

        /// <summary>
        /// The luminance at or below which a pixel counted as black.
        /// </summary>
        public byte Thresh { get; set; }

        public BarcodeZone Zone { get; set; }
    }
}
