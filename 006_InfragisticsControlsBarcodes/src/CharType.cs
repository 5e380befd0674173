/*
 * Character categories whose power-of-two values can be OR-combined into one mask.
 */
namespace Infragistics.Controls.Barcodes
{
    enum CharType
    {
        Num = 1,
        Fnc1 = 2,
        Alnu = 4,
        Fini = 128,
    }
}
