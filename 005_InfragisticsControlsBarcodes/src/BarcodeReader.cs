using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Reads barcode symbols from a bitmap.
    /// </summary>
    public class BarcodeReader
    {
        private ImageProcessing imageProcessing;
        private ImageData imageData;

        public BarcodeReader()
        {
            this.Zones = new List<BarcodeZone>();
            this.ScanDataValue = new List<string>();
            this.ScanDataSymbology = new List<Symbology>();
            this.SymbologyTypes = Symbology.All;
            this.ScanOrientation = SymbolOrientation.Horizontal;
            this.MaxNumberOfSymbolsToRead = int.MaxValue;
        }

        /// <summary>
        /// The symbologies to look for.
        /// </summary>
        public Symbology SymbologyTypes { get; set; }

        /// <summary>
        /// The directions linear symbols are scanned in.
        /// </summary>
        public SymbolOrientation ScanOrientation { get; set; }

        /// <summary>
        /// Reads the image zoomed twice, and linear symbols on every line of a zone rather than its middle line.
        /// </summary>
        public bool TryHarder { get; set; }

        public int MaxNumberOfSymbolsToRead { get; set; }

        /// <summary>
        /// The texts read by the last Decode.
        /// </summary>
        public List<string> ScanDataValue { get; private set; }

        /// <summary>
        /// The symbology of each text read.
        /// </summary>
        public List<Symbology> ScanDataSymbology { get; private set; }

        /// <summary>
        /// Where each symbol was found.
        /// </summary>
        public List<BarcodeZone> Zones { get; private set; }

        /// <summary>
        /// Reads the symbols of the bitmap: first the 2D symbols of the whole image, then the linear ones.
        /// </summary>
        /// <returns>The number of symbols read.</returns>
        public int Decode(WriteableBitmap bitmap)
        {
            this.Zones.Clear();
            this.ScanDataValue.Clear();
            this.ScanDataSymbology.Clear();
            this.imageProcessing = new ImageProcessing();
            this.imageData = new ImageData();
            byte[][] luminances = this.imageProcessing.GetImageInfo(bitmap, this.TryHarder);
            this.Recognize(new TwoDBarcodeRecognition(this.TryHarder), this.SymbologyTypes & Symbology.QRCode, luminances);
            this.Recognize(this.TryHarder ? new ComplexLinearBarcodesRecognition(true) : new LinearBarcodeRecognition(false), this.SymbologyTypes & ~Symbology.QRCode, luminances);
            return this.ScanDataValue.Count;
        }

        /// <summary>
        /// The grey image of the last Decode with the zones and traced edges marked.
        /// </summary>
        public BitmapSource GetConvertedImage()
        {
            return this.imageProcessing == null ? null : this.imageProcessing.GetConvertedImage(this.imageData);
        }

        private void Recognize(BarcodeRecognition recognition, Symbology types, byte[][] luminances)
        {
            int left = this.MaxNumberOfSymbolsToRead - this.ScanDataValue.Count;
            if (types == Symbology.Unspecified || left <= 0)
            {
                return;
            }

            recognition.BarcodeReader = this;
            recognition.ImageData = this.imageData;
            recognition.Luminances = luminances;
            recognition.SymbologyTypes = types;
            recognition.MaxNumberOfSymbolsToRead = left;
            recognition.Recognize(this.ScanOrientation);
            this.ScanDataValue.AddRange(recognition.ScanDataValue);
            this.ScanDataSymbology.AddRange(recognition.ScanDataSymbology);
        }
    }
}
