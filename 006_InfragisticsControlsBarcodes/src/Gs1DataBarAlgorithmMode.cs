/*
 * Algorithm modes numbered 0 to 3, with Fini set apart at 5.
 */
namespace Infragistics.Controls.Barcodes
{
    enum Gs1DataBarAlgorithmMode
    {
        Error,
        Num, // 1
        Alnu, //2 
        Iso, //3 
        Fini = 5
    }
}
