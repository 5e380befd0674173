/*
 * Symbol versions 1 through 40, each enum value equal to its version number, so casting to int
 * gives the version directly.
 */
namespace Infragistics.Controls.Barcodes
{
    /// <summary>
	/// Number of version that the Data Matrix Barcode symbol will contain.
    /// </summary>
	public enum SizeVersion
	{
		/// <summary>
		/// Zero marks that no version is chosen, and XamQRCodeBarcode registers it as its
		/// SizeVersion default.
		/// </summary>
		Undefined = 0,

		Version1 = 1,

		Version2 = 2,

		Version3 = 3,

		Version4 = 4,

		Version5 = 5,

		Version6 = 6,

		Version7 = 7,

		Version8 = 8,

		Version9 = 9,

		Version10 = 10,

		Version11 = 11,

		Version12 = 12,

		Version13 = 13,

		Version14 = 14,

		Version15 = 15,

		Version16 = 16,

		Version17 = 17,

		Version18 = 18,

		Version19 = 19,

		Version20 = 20,

		Version21 = 21,

		Version22 = 22,

		Version23 = 23,

		Version24 = 24,

		Version25 = 25,

		Version26 = 26,

		Version27 = 27,

		Version28 = 28,

		Version29 = 29,

		Version30 = 30,

		Version31 = 31,

		Version32 = 32,

		Version33 = 33,

		Version34 = 34,

		Version35 = 35,

		Version36 = 36,

		Version37 = 37,

		Version38 = 38,

		Version39 = 39,

		Version40 = 40
	}
}
