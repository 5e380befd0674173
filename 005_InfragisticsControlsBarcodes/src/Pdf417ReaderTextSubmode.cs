namespace Infragistics.Controls.Barcodes
{
    internal enum Pdf417ReaderTextSubmode
    {
        /// <summary>
        /// Alpha submode.
        /// </summary>
        Alpha = 0,

        /// <summary>
        /// Lower submode.
        /// </summary>
        Lower = 1,

        /// <summary>
        /// Mixed submode.
        /// </summary>
        Mixed = 2,

        /// <summary>
        /// Punctuation submode.
        /// </summary>
        Punctuation = 3,

        /// <summary>
        /// Punctuation shift submode.
        /// </summary>
        PunctuationShift = 4
    }
}
