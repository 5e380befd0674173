/*
 * Reads 2D symbols by running a TwoDBarcodeDecoderService over the whole luminance grid rather
 * than the zone passed in. Each non-empty result's text, symbology and zone are stored in the
 * shared reader lists, and its zone is marked. Decoding stops once NumberOfReadSymbols reaches
 * MaxNumberOfSymbolsToRead.
 */
using System.Collections.Generic;

namespace Infragistics.Controls.Barcodes
{
    internal class TwoDBarcodeRecognition : BarcodeRecognition
    {
        public TwoDBarcodeRecognition(bool isZoomed)
            : base(isZoomed)
        {
        }

        protected override bool FindBarcode(BarcodeZone zone)
        {
            TwoDBarcodeDecoderService decoderService = new TwoDBarcodeDecoderService(this.SymbologyTypes, this.MaxNumberOfSymbolsToRead, this.IsZoomed);
            List<DecodedData> decodedData = decoderService.Decode(this.Luminances);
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

            // Returns true in every case, where the linear recognisers return false.
            return true;
        }
    }
}
