using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Decodes linear symbols over every line of a zone rather than its middle line alone, so that a symbol
    /// damaged or skewed across the middle is still read; each symbol's zone spans the lines it was read on.
    /// The reader uses it when asked to try harder.
    /// </summary>
    internal class ComplexLinearBarcodeDecoderService
    {
        public ComplexLinearBarcodeDecoderService(Symbology types, int maxSymbols, bool isZoomed)
        {
            this.LineDecoder = new LinearBarcodeDecoderService(types, maxSymbols, isZoomed);
            this.MaxSymbols = maxSymbols;
            this.IsZoomed = isZoomed;
        }

        private LinearBarcodeDecoderService LineDecoder { get; set; }

        private int MaxSymbols { get; set; }

        private bool IsZoomed { get; set; }

        public List<DecodedData> Decode(byte[][] luminances, BarcodeZone zone)
        {
            bool vertical = zone.ScanOrientation == SymbolOrientation.Vertical;
            int first = vertical ? zone.LeftTopPoint.X : zone.LeftTopPoint.Y;
            int lines = vertical ? zone.GetWidth() : zone.GetHeight();
            int along = vertical ? zone.LeftTopPoint.Y : zone.LeftTopPoint.X;
            List<DecodedData> decoded = new List<DecodedData>();
            Dictionary<DecodedData, int[]> extents = new Dictionary<DecodedData, int[]>();
            int end = vertical ? luminances[0].Length : luminances.Length;

            // A symbol read in the zone is followed over the next lines of the image for as long as they read it or, left
            // unread, still hold bars where it lies.
            for (int line = first; line < end && (line < first + lines || extents.Values.Any(e => e[4] == line - 1)); line++)
            {
                BarcodeZone lineZone = vertical ?
                    new BarcodeZone(new PointInt(line, zone.LeftTopPoint.Y), new PointInt(line, zone.RightBottomPoint.Y), zone.ScanOrientation, this.IsZoomed) :
                    new BarcodeZone(new PointInt(zone.LeftTopPoint.X, line), new PointInt(zone.RightBottomPoint.X, line), zone.ScanOrientation, this.IsZoomed);
                List<PointInt> points = new List<PointInt>();
                byte[] pixels = lineZone.GetMiddleRow(luminances, ref points);
                foreach (DecodedData data in this.LineDecoder.Decode(pixels))
                {
                    int length = vertical ? zone.GetHeight() : zone.GetWidth();
                    int start = along + (data.IsReversed ? length - data.LastIndex : data.StartIndex);
                    int last = along + (data.IsReversed ? length - data.StartIndex : data.LastIndex) - 1;
                    DecodedData known = decoded.FirstOrDefault(d => d.Data == data.Data && d.Symbology == data.Symbology && extents[d][1] >= start && extents[d][0] <= last);
                    if (known == null)
                    {
                        if (decoded.Count == this.MaxSymbols || line >= first + lines)
                        {
                            continue;
                        }

                        known = data;
                        decoded.Add(data);
                        extents[data] = new int[] { start, last, line, line, line };
                    }

                    int[] extent = extents[known];
                    extent[0] = Math.Min(extent[0], start);
                    extent[1] = Math.Max(extent[1], last);
                    extent[3] = extent[4] = line;
                }

                foreach (int[] e in extents.Values.Where(e => e[4] == line - 1 && LinearBarcodeDecoderService.HasBars(pixels.Skip(e[0] - along).Take(e[1] - e[0] + 1))))
                {
                    e[4] = line;
                }
            }

            foreach (DecodedData data in decoded)
            {
                int[] e = extents[data];
                data.Zone = vertical ?
                    new BarcodeZone(new PointInt(e[2], e[0]), new PointInt(e[3], e[1]), zone.ScanOrientation, this.IsZoomed) :
                    new BarcodeZone(new PointInt(e[0], e[2]), new PointInt(e[1], e[3]), zone.ScanOrientation, this.IsZoomed);
            }

            return decoded;
        }
    }
}
