/*
 * Numbered modes for a GS1 DataBar algorithm, with Error as the zero default.
 */
namespace Infragistics.Controls.Barcodes
{
    internal enum Gs1DataBarAlgorithmMode
    {
        Error = 0,
        Num = 1,
        Alnu = 2,
        Iso = 3,
        Fini = 5
    }
}
