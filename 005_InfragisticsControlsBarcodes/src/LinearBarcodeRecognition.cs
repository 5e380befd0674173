/*
 * Finds linear barcodes along one scan line of a zone and, for each decoded symbol, traces the
 * symbol's outline in the luminance grid to record where it lies. FindBarcode takes the zone's
 * middle row, and Decode hands it to a new LinearBarcodeDecoderService. Every non-empty result is
 * stored in ScanDataValue and ScanDataSymbology before its bounds are traced. Tracing starts at
 * the symbol's first and last bar on the scan line and follows those outer edges row by row, or
 * column by column for vertical zones, in both directions until the edge is lost. The resulting
 * box is added to BarcodeReader.Zones and its edges are drawn with DrawZoneLine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// LinearBarcodeRecognition class.
    /// </summary>
    internal class LinearBarcodeRecognition : BarcodeRecognition
    {
        public LinearBarcodeRecognition(bool isZoomed)
            : base(isZoomed)
        {
        }

        /// <summary>
        /// Decodes the single line of pixels that zone.GetMiddleRow extracts from Luminances.
        /// </summary>
        protected override bool FindBarcode(BarcodeZone zone)
        {
            List<PointInt> points = new List<PointInt>();
            byte[] pixels = zone.GetMiddleRow(this.Luminances, ref points);
            return this.Decode(pixels, zone);
        }

        /// <summary>
        /// Returns false in every case; the decoded values go into the shared ScanData lists and
        /// BarcodeReader.Zones instead. Results with null or empty Data are skipped. The loop stops
        /// as soon as NumberOfReadSymbols reaches MaxNumberOfSymbolsToRead, so later results in the
        /// list are dropped.
        /// </summary>
        internal virtual bool Decode(byte[] pixels, BarcodeZone zone)
        {
            LinearBarcodeDecoderService decoderService = new LinearBarcodeDecoderService(this.SymbologyTypes, this.MaxNumberOfSymbolsToRead, IsZoomed);
            List<DecodedData> decodedData = decoderService.Decode(pixels);
            foreach (DecodedData data in decodedData)
            {
                if (!string.IsNullOrEmpty(data.Data))
                {
                    this.ScanDataValue.Add(data.Data);
                    this.ScanDataSymbology.Add(data.Symbology);
                    // StartIndex and LastIndex are positions on the scanned line; IsReversed and
                    // Thresh are passed on so tracing can map them back to image coordinates and
                    // tell bars from gaps.
                    this.ExtractBarcodeZone(data.StartIndex, data.LastIndex, zone, data.IsReversed, data.Thresh);
                }

                if (this.NumberOfReadSymbols == this.MaxNumberOfSymbolsToRead)
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Picks the tracer by the zone's scan orientation; a zone that is not exactly Horizontal
        /// or Vertical, including both flags combined, adds no bounds.
        /// </summary>
        private void ExtractBarcodeZone(int symbolStartPixelIndexes, int symbolLastPixelIndexes, BarcodeZone zone, bool isPatternReversed, byte thresh)
        {
            switch (zone.ScanOrientation)
            {
                case SymbolOrientation.Horizontal:
                    this.ExtractHorizontalZone(symbolStartPixelIndexes, symbolLastPixelIndexes, zone, isPatternReversed, thresh);
                    break;
                case SymbolOrientation.Vertical:
                    this.ExtractVerticalZone(symbolStartPixelIndexes, symbolLastPixelIndexes, zone, isPatternReversed, thresh);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For horizontal symbols the bars run vertically, so the left and right symbol edges are
        /// followed up and down from the middle row of the zone.
        /// </summary>
        private void ExtractHorizontalZone(int symbolStartPixelIndex, int symbolLastPixelIndex, BarcodeZone zone, bool isPatternReversed, byte thresh)
        {
            int middleHeight = zone.LeftTopPoint.Y + (zone.GetHeight() / 2);
            int zoneWidth = zone.GetWidth();

            // top
            int yTopPoint = middleHeight;
            // Maps line positions to image x. A pattern read reversed counts its indices from the
            // zone's right side, so they are mirrored. With zone left 100, width 200, start 30 and
            // last 150, the left edge is x 130 normally and 100 + (200 - 150) = 150 when reversed.
            int xTopPoint = isPatternReversed == false ? zone.LeftTopPoint.X + symbolStartPixelIndex : zone.LeftTopPoint.X + (zoneWidth - symbolLastPixelIndex);
            // With isStart true the trace follows a left edge: a black pixel with a white pixel to
            // its left.
            PointInt pointTopStartIndex = this.FindTopPoint(xTopPoint, yTopPoint, 0, true, thresh);

            // bottom
            PointInt pointBottomStartIndex = this.FindBottomPoint(xTopPoint, yTopPoint, this.Luminances.Length, true, thresh);

            // Right edge, one pixel inside LastIndex. With the numbers above it is 100 + 149 = 249
            // normally and 100 + (200 - 30 - 1) = 269 when reversed.
            xTopPoint = isPatternReversed == false ? zone.LeftTopPoint.X + (symbolLastPixelIndex - 1) : zone.LeftTopPoint.X + (zoneWidth - symbolStartPixelIndex - 1);
            PointInt pointTopEndIndex = this.FindTopPoint(xTopPoint, yTopPoint, 0, false, thresh);
            PointInt pointBottomEndIndex = this.FindBottomPoint(xTopPoint, yTopPoint, this.Luminances.Length, false, thresh);

            // four corners
            this.DrawZoneLine(pointTopStartIndex, pointTopEndIndex);
            this.DrawZoneLine(pointBottomStartIndex, pointBottomEndIndex);

            // Bounding box of the four traced corners: left from the smaller start x, top from the
            // higher top point, right from the larger end x and bottom from the lower bottom
            // point.
            BarcodeZone clonedZone = new BarcodeZone(new PointInt(Math.Min(pointTopStartIndex.X, pointBottomStartIndex.X), Math.Min(pointTopStartIndex.Y, pointTopEndIndex.Y)), new PointInt(Math.Max(pointTopEndIndex.X, pointBottomEndIndex.X), Math.Max(pointBottomStartIndex.Y, pointBottomEndIndex.Y)), zone.ScanOrientation, this.IsZoomed);
            this.BarcodeReader.Zones.Add(clonedZone);
        }

        /// <summary>
        /// For vertical symbols the same trace runs with rows and columns swapped, following the
        /// top and bottom symbol edges left and right from the middle column of the zone.
        /// </summary>
        private void ExtractVerticalZone(int symbolStartPixelIndex, int symbolLastPixelIndex, BarcodeZone zone, bool isPatternReversed, byte thresh)
        {
            int middleWidth = zone.LeftTopPoint.X + (zone.GetWidth() / 2);
            int zoneHeight = zone.GetHeight();

            // left
            int xLeftPoint = middleWidth;
            int yLeftPoint = isPatternReversed == false ? zone.LeftTopPoint.Y + symbolStartPixelIndex : zone.LeftTopPoint.Y + (zoneHeight - symbolLastPixelIndex);
            PointInt pointTLeftStartIndex = this.FindLeftPoint(xLeftPoint, yLeftPoint, 0, true, thresh);

            // Right
            PointInt pointRightStart = this.FindRightPoint(xLeftPoint, yLeftPoint, this.Luminances[0].Length, true, thresh);

            yLeftPoint = isPatternReversed == false ? zone.LeftTopPoint.Y + (symbolLastPixelIndex - 1) : zone.LeftTopPoint.Y + (zoneHeight - symbolStartPixelIndex - 1);
            PointInt pointLeftEnd = this.FindLeftPoint(xLeftPoint, yLeftPoint, 0, false, thresh);
            PointInt pointRightEnd = this.FindRightPoint(xLeftPoint, yLeftPoint, this.Luminances[0].Length, false, thresh);

            // four corners
            this.DrawZoneLine(pointTLeftStartIndex, pointLeftEnd);
            this.DrawZoneLine(pointRightStart, pointRightEnd);

            // Left-top corner from the smaller x of the left points and the smaller y of the start
            // points; right-bottom from the larger x of the right points and the larger y of the
            // end points.
            BarcodeZone clonedZone = new BarcodeZone(new PointInt(Math.Min(pointTLeftStartIndex.X, pointLeftEnd.X), Math.Min(pointTLeftStartIndex.Y, pointRightStart.Y)), new PointInt(Math.Max(pointRightStart.X, pointRightEnd.X), Math.Max(pointLeftEnd.Y, pointRightEnd.Y)), zone.ScanOrientation, this.IsZoomed);
            this.BarcodeReader.Zones.Add(clonedZone);
        }

        /// <summary>
        /// Walks down from (xStartIndex, yStartIndex) one row at a time, letting the edge drift by
        /// up to two columns per row so slanted bars can be followed. Candidates are tried in the
        /// order x, x-1, x+1, x-2, x+2, and the first edge pixel found becomes the new x and is
        /// marked green. When no candidate fits, the failed row is marked magenta and returned with
        /// the last matched x, so the result lies one row past the last matched pixel.
        /// </summary>
        private PointInt FindBottomPoint(int xStartIndex, int yStartIndex, int endY, bool isStart, byte thresh)
        {
            bool needSearch = false;
            int xCurrent = xStartIndex;
            int yCurrent = yStartIndex;

            // A bound equal to Height becomes Height - 1, so yCurrent, which is incremented before
            // use, never goes past the last row.
            if (endY == this.Height)
            {
                endY = endY - 1;
            }

            while (yCurrent < endY)
            {
                int[] possibleMovements = { xCurrent, xCurrent - 1, xCurrent + 1, xCurrent - 2, xCurrent + 2 };
                yCurrent++;
                foreach (int nextStep in possibleMovements)
                {
                    // Candidates outside the image count as misses; if every candidate misses, the
                    // search ends.
                    if (nextStep < 0 || nextStep >= this.Width)
                    {
                        needSearch = true;
                        continue;
                    }

                    // Edge test. For a start (left) edge it needs a black pixel whose left
                    // neighbour is white, or any black pixel in column 0. For an end edge it needs
                    // a black pixel whose right neighbour is white, or any black pixel in the last
                    // column. The border cases accept black pixels that have no outer neighbour to
                    // check.
                    if (yCurrent < this.Height && ((isStart ? nextStep == 0 : nextStep + 1 == this.Width) && IsBlack(this.Luminances[yCurrent][nextStep], thresh) || nextStep + 1 < this.Width && IsBlack(this.Luminances[yCurrent][nextStep], thresh) && IsWhite(this.Luminances[yCurrent][isStart ? nextStep - 1 : nextStep + 1], thresh)))
                    {
                        // found next point
                        xCurrent = nextStep;
                        needSearch = false;
                        SetImagePixel(yCurrent, xCurrent, Colors.Green);
                        break;
                    }

                    // Set after each miss and cleared only on a hit, so after the loop it is true
                    // only when no candidate matched.
                    needSearch = true;
                }

                if (needSearch)
                {
                    SetImagePixel(yCurrent, xCurrent, Colors.Magenta);
                    break;
                }
            }

            return new PointInt(xCurrent, yCurrent);
        }

        /// <summary>
        /// Upward mirror of FindBottomPoint. The row is decremented before testing and the loop
        /// stops once row 0 has been processed, so row 0 is the highest row examined.
        /// </summary>
        private PointInt FindTopPoint(int xStartIndex, int yStartIndex, int endY, bool isStart, byte thresh)
        {
            bool needSearch = false;
            int xCurrent = xStartIndex;
            int yCurrent = yStartIndex;

            while (yCurrent >= endY && yCurrent != 0)
            {
                int[] possibleMovements = { xCurrent, xCurrent - 1, xCurrent + 1, xCurrent - 2, xCurrent + 2 };
                yCurrent--;
                foreach (int nextStep in possibleMovements)
                {
                    if (nextStep < 0 || nextStep >= this.Width)
                    {
                        needSearch = true;
                        continue;
                    }

                    if (yCurrent < this.Height && ((isStart ? nextStep == 0 : nextStep + 1 == this.Width) && IsBlack(this.Luminances[yCurrent][nextStep], thresh) || nextStep + 1 < this.Width && IsBlack(this.Luminances[yCurrent][nextStep], thresh) && IsWhite(this.Luminances[yCurrent][isStart ? nextStep - 1 : nextStep + 1], thresh)))
                    {
                        // found next point
                        xCurrent = nextStep;
                        needSearch = false;
                        SetImagePixel(yCurrent, xCurrent, Colors.Green);
                        break;
                    }

                    needSearch = true;
                }

                if (needSearch)
                {
                    SetImagePixel(yCurrent, xCurrent, Colors.Magenta);
                    break;
                }
            }

            return new PointInt(xCurrent, yCurrent);
        }

        /// <summary>
        /// Leftward mirror for vertical symbols: it steps one column left at a time, and the row
        /// may drift by up to two per step. With isStart true it looks for a black pixel with white
        /// above it; with false, a black pixel with white below it.
        /// </summary>
        private PointInt FindLeftPoint(int xStartIndex, int yStartIndex, int endX, bool isStart, byte thresh)
        {
            bool needSearch = false;
            int xCurrent = xStartIndex;
            int yCurrent = yStartIndex;

            while (xCurrent >= endX && xCurrent != 0)
            {
                int[] possibleMovements = { yCurrent, yCurrent - 1, yCurrent + 1, yCurrent - 2, yCurrent + 2 };
                xCurrent--;
                foreach (int nextStep in possibleMovements)
                {
                    if (nextStep < 0 || nextStep >= this.Height)
                    {
                        needSearch = true;
                        continue;
                    }

                    if (xCurrent < this.Width && ((isStart ? nextStep == 0 : nextStep + 1 == this.Height) && IsBlack(this.Luminances[nextStep][xCurrent], thresh) || nextStep + 1 < this.Height && IsBlack(this.Luminances[nextStep][xCurrent], thresh) && IsWhite(this.Luminances[isStart ? nextStep - 1 : nextStep + 1][xCurrent], thresh)))
                    {
                        // found next point
                        yCurrent = nextStep;
                        needSearch = false;
                        SetImagePixel(yCurrent, xCurrent, Colors.Green);
                        break;
                    }

                    needSearch = true;
                }

                if (needSearch)
                {
                    SetImagePixel(yCurrent, xCurrent, Colors.Magenta);
                    break;
                }
            }

            return new PointInt(xCurrent, yCurrent);
        }

        /// <summary>
        /// Rightward counterpart of FindLeftPoint; a bound equal to Width is lowered to Width - 1
        /// so the pre-incremented column stays inside the grid.
        /// </summary>
        private PointInt FindRightPoint(int xStartIndex, int yStartIndex, int endX, bool isStart, byte thresh)
        {
            bool needSearch = false;
            int xCurrent = xStartIndex;
            int yCurrent = yStartIndex;

            if (endX == this.Width)
            {
                endX = endX - 1;
            }

            while (xCurrent < endX)
            {
                int[] possibleMovements = { yCurrent, yCurrent - 1, yCurrent + 1, yCurrent - 2, yCurrent + 2 };
                xCurrent++;
                foreach (int nextStep in possibleMovements)
                {
                    if (nextStep < 0 || nextStep >= this.Height)
                    {
                        needSearch = true;
                        continue;
                    }

                    if (xCurrent < this.Width && ((isStart ? nextStep == 0 : nextStep + 1 == this.Height) && IsBlack(this.Luminances[nextStep][xCurrent], thresh) || nextStep + 1 < this.Height && IsBlack(this.Luminances[nextStep][xCurrent], thresh) && IsWhite(this.Luminances[isStart ? nextStep - 1 : nextStep + 1][xCurrent], thresh)))
                    {
                        // found next point
                        yCurrent = nextStep;
                        needSearch = false;
                        SetImagePixel(yCurrent, xCurrent, Colors.Green);
                        break;
                    }

                    needSearch = true;
                }

                if (needSearch)
                {
                    SetImagePixel(yCurrent, xCurrent, Colors.Magenta);
                    break;
                }
            }

            return new PointInt(xCurrent, yCurrent);
        }

        /// <summary>
        /// A pixel exactly at thresh counts as black: with thresh 128, a value of 128 is black and
        /// 129 is white.
        /// </summary>
        private static bool IsWhite(byte pixel, byte thresh)
        {
            return pixel > thresh;
        }

        private static bool IsBlack(byte pixel, byte thresh)
        {
            return !IsWhite(pixel, thresh);
        }
    }
}
