/*
 * Two error correction levels, where Standard is 0, the enum's default value.
 */
namespace Infragistics.Controls.Barcodes
{
    enum MaxiCodeErrorCorrectionLevel
    {
        Standard,
        Enhanced
    }
}
