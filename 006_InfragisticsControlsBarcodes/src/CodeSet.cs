/*
 * Code sets whose numeric values equal the character codes of their letters.
 */
namespace Infragistics.Controls.Barcodes
{
    enum CodeSet
    {
        A = 'A',
        B = 'B',
        C = 'C',
        D = 'D',
        E = 'E'
    }
}
