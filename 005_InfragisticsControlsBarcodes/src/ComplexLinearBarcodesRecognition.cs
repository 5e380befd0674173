/*
 * Reads linear symbols with a ComplexLinearBarcodeDecoderService, which is given the whole
 * luminance grid together with the zone and reports each symbol's own zone. Every non-empty result
 * adds its text and symbology to the shared lists and its zone to BarcodeReader.Zones, and that
 * zone is marked. Reading stops once NumberOfReadSymbols reaches MaxNumberOfSymbolsToRead, and
 * FindBarcode returns false in every case.
 */
using System.Collections.Generic;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// ComplexLinearBarcodesRecognition class.
    /// </summary>
    internal class ComplexLinearBarcodesRecognition : LinearBarcodeRecognition
    {
        public ComplexLinearBarcodesRecognition(bool isZoomed)
            : base(isZoomed)
        {
        }

        protected override bool FindBarcode(BarcodeZone zone)
        {
            ComplexLinearBarcodeDecoderService decoderService = new ComplexLinearBarcodeDecoderService(this.SymbologyTypes, this.MaxNumberOfSymbolsToRead, IsZoomed);
            List<DecodedData> decodedData = decoderService.Decode(this.Luminances, zone);
            foreach (DecodedData data in decodedData)
            {
                if (!string.IsNullOrEmpty(data.Data))
                {
                    this.ScanDataValue.Add(data.Data);
                    this.ScanDataSymbology.Add(data.Symbology);
                    this.BarcodeReader.Zones.Add(data.Zone);
                    MarkZone(data.Zone);
                }

                if (this.NumberOfReadSymbols == this.MaxNumberOfSymbolsToRead)
                {
                    break;
                }
            }

            return false;
        }
    }
}
