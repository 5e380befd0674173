/*
 * Text submodes, each a single bit from 2^16 (65536) to 2^19.
 */
namespace Infragistics.Controls.Barcodes
{
    enum TextSubmode
    {
        Alpha = 65536, 
        Lower = 131072, 
        Mixed = 262144, 
        Punctuation = 524288,
    }
}
