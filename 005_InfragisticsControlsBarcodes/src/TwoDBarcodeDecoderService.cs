/*
 * Copies the row arrays of luminances into one planar buffer, binarises it with ZXing.Net's
 * HybridBinarizer and lets QRCodeMultiReader find every QR code in it. Each result becomes a
 * DecodedData whose zone is the box around its result points, padded by a margin from the finder
 * patterns and clamped to the image; the zoom flag travels with the zone so Bounds can halve it
 * back to source pixels.
 */
using System;
using System.Collections.Generic;
using ZXing;
using ZXing.Common;
using ZXing.Multi.QrCode;
using ZXing.QrCode.Internal;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Finds and decodes the QR codes of a whole image; the finding and decoding are ZXing.Net's.
    /// </summary>
    internal class TwoDBarcodeDecoderService
    {
        /// <summary>
        /// A finder pattern's centre lies this many modules inside the symbol's corner.
        /// </summary>
        private const float FinderCentre = 3.5f;

        private readonly IDictionary<DecodeHintType, object> hints = new Dictionary<DecodeHintType, object>();

        public TwoDBarcodeDecoderService(Symbology types, int maxSymbols, bool isZoomed)
        {
            this.MaxSymbols = maxSymbols;
            this.IsZoomed = isZoomed;
            // The TRY_HARDER hint is set only for zoomed luminances; otherwise the hints stay
            // empty.
            if (isZoomed)
            {
                this.hints[DecodeHintType.TRY_HARDER] = true;
            }
        }

        private int MaxSymbols { get; set; }

        private bool IsZoomed { get; set; }

        public List<DecodedData> Decode(byte[][] luminances)
        {
            List<DecodedData> decoded = new List<DecodedData>();
            int height = luminances.Length;
            // Every row must be as long as the first; an empty luminances array throws here.
            int width = luminances[0].Length;
            byte[] plane = new byte[width * height];
            for (int y = 0; y < height; y++)
            {
                // Row y starts at y * width in the plane, e.g. row 2 of a 640-wide image at 1280.
                Array.Copy(luminances[y], 0, plane, y * width, width);
            }

            BinaryBitmap image = new BinaryBitmap(new HybridBinarizer(new PlanarYUVLuminanceSource(plane, width, height, 0, 0, width, height, false)));
            // A null result becomes an empty array, so an image without QR codes returns an empty
            // list.
            Result[] results = new QRCodeMultiReader().decodeMultiple(image, this.hints) ?? new Result[0];
            foreach (Result result in results)
            {
                // With MaxSymbols 0 this breaks at once and nothing is returned.
                if (decoded.Count == this.MaxSymbols)
                {
                    break;
                }

                decoded.Add(new DecodedData { Data = result.Text, Symbology = Symbology.QRCode, Zone = this.GetZone(result.ResultPoints, width, height) });
            }

            return decoded;
        }

        /// <summary>
        /// The box around the finder patterns, widened by the distance from their centres to the symbol's edge.
        /// </summary>
        private BarcodeZone GetZone(ResultPoint[] points, int width, int height)
        {
            // Margin stays 0 when no point is a finder pattern, leaving the box tight around the
            // points.
            float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue, margin = 0;
            foreach (ResultPoint point in points)
            {
                left = Math.Min(left, point.X);
                top = Math.Min(top, point.Y);
                right = Math.Max(right, point.X);
                bottom = Math.Max(bottom, point.Y);
                FinderPattern finder = point as FinderPattern;
                if (finder != null)
                {
                    // A 4-pixel module gives 4 * 3.5 = 14 pixels; the largest over the finders is
                    // kept.
                    margin = Math.Max(margin, finder.EstimatedModuleSize * FinderCentre);
                }
            }

            return new BarcodeZone(
                new PointInt(Math.Max(0, (int)(left - margin)), Math.Max(0, (int)(top - margin))),
                new PointInt(Math.Min(width - 1, (int)(right + margin)), Math.Min(height - 1, (int)(bottom + margin))),
                SymbolOrientation.Unspecified,
                this.IsZoomed);
        }
    }
}
