namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Level of error detection and correction to produce the robust codewords, which are to be added in the main data region for error correction
	/// </summary>
	public enum Pdf417ErrorCorrectionLevel
	{
        /// <summary>
        /// Members run from 0 through 8, so the numeric value equals the level number.
        /// </summary>
        Level0,

        Level1,

        Level2,

        Level3,

        Level4,

        Level5,

        Level6,

        Level7,

        Level8
 	}
}
