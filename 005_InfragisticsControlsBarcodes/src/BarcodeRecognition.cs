using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Base of the recognitions: holds the luminances and options, collects what was read, and runs the zones
    /// of the image through FindBarcode.
    /// </summary>
    internal abstract class BarcodeRecognition
    {
        /// <summary>
        /// The image is scanned in this many strips per orientation.
        /// </summary>
        private const int StripCount = 16;

        protected BarcodeRecognition(bool isZoomed)
        {
            this.IsZoomed = isZoomed;
            this.ScanDataValue = new List<string>();
            this.ScanDataSymbology = new List<Symbology>();
        }

        internal bool IsZoomed { get; private set; }

        internal Symbology SymbologyTypes { get; set; }

        internal int MaxNumberOfSymbolsToRead { get; set; }

        /// <summary>
        /// The grey image, [row][column].
        /// </summary>
        internal byte[][] Luminances { get; set; }

        internal int Width
        {
            get { return this.Luminances[0].Length; }
        }

        internal int Height
        {
            get { return this.Luminances.Length; }
        }

        internal List<string> ScanDataValue { get; private set; }

        internal List<Symbology> ScanDataSymbology { get; private set; }

        internal int NumberOfReadSymbols
        {
            get { return this.ScanDataValue.Count; }
        }

        internal BarcodeReader BarcodeReader { get; set; }

        internal ImageData ImageData { get; set; }

        /// <summary>
        /// Looks for symbols in one zone.
        /// </summary>
        /// <returns>True when no further zone needs scanning.</returns>
        protected abstract bool FindBarcode(BarcodeZone zone);

        /// <summary>
        /// Scans the image strip by strip in each asked orientation, until FindBarcode asks to stop or the
        /// maximum number of symbols is read. The parts of a strip that overlap a zone already found are left
        /// out, so a symbol is read once.
        /// </summary>
        internal void Recognize(SymbolOrientation orientation)
        {
            foreach (SymbolOrientation direction in new[] { SymbolOrientation.Horizontal, SymbolOrientation.Vertical })
            {
                if ((orientation & direction) == 0)
                {
                    continue;
                }

                bool vertical = direction == SymbolOrientation.Vertical;
                int length = vertical ? this.Width : this.Height;
                int strips = Math.Min(length, StripCount);
                for (int i = 0; i < strips; i++)
                {
                    int from = i * length / strips;
                    int to = ((i + 1) * length / strips) - 1;
                    foreach (BarcodeZone zone in this.GetFreeZones(direction, from, to))
                    {
                        if (this.FindBarcode(zone) || this.NumberOfReadSymbols >= this.MaxNumberOfSymbolsToRead)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The parts of the strip [from, to] that overlap none of the zones found so far.
        /// </summary>
        private List<BarcodeZone> GetFreeZones(SymbolOrientation direction, int from, int to)
        {
            bool vertical = direction == SymbolOrientation.Vertical;
            int end = vertical ? this.Height : this.Width;
            List<int[]> taken = new List<int[]>();
            foreach (BarcodeZone found in this.BarcodeReader.Zones)
            {
                int low = vertical ? found.LeftTopPoint.X : found.LeftTopPoint.Y;
                int high = vertical ? found.RightBottomPoint.X : found.RightBottomPoint.Y;
                if (low <= to && from <= high)
                {
                    taken.Add(vertical ?
                        new int[] { found.LeftTopPoint.Y, found.RightBottomPoint.Y } :
                        new int[] { found.LeftTopPoint.X, found.RightBottomPoint.X });
                }
            }

            taken.Sort((a, b) => a[0].CompareTo(b[0]));
            List<BarcodeZone> zones = new List<BarcodeZone>();
            int start = 0;
            foreach (int[] part in taken)
            {
                this.AddZone(zones, direction, from, to, start, part[0] - 1);
                start = Math.Max(start, part[1] + 1);
            }

            this.AddZone(zones, direction, from, to, start, end - 1);
            return zones;
        }

        private void AddZone(List<BarcodeZone> zones, SymbolOrientation direction, int from, int to, int start, int last)
        {
            if (last <= start)
            {
                return;
            }

            zones.Add(direction == SymbolOrientation.Vertical ?
                new BarcodeZone(new PointInt(from, start), new PointInt(to, last), direction, this.IsZoomed) :
                new BarcodeZone(new PointInt(start, from), new PointInt(last, to), direction, this.IsZoomed));
        }

        /// <summary>
        /// Marks a debug pixel, given as (row, column) of the luminances; the mark is kept in source image pixels.
        /// </summary>
        protected void SetImagePixel(int row, int col, Color color)
        {
            this.ImageData.Points.Add(this.IsZoomed ? new PointInt(col / 2, row / 2) : new PointInt(col, row));
            this.ImageData.Colors.Add(color);
        }

        /// <summary>
        /// Marks the pixels of the line between two points of the luminances.
        /// </summary>
        protected void DrawZoneLine(PointInt from, PointInt to)
        {
            int steps = Math.Max(Math.Abs(to.X - from.X), Math.Abs(to.Y - from.Y));
            for (int i = 0; i <= steps; i++)
            {
                double t = steps == 0 ? 0 : (double)i / steps;
                this.SetImagePixel((int)Math.Round(from.Y + (t * (to.Y - from.Y))), (int)Math.Round(from.X + (t * (to.X - from.X))), Colors.Red);
            }
        }

        /// <summary>
        /// Marks the outline of a zone.
        /// </summary>
        protected void MarkZone(BarcodeZone zone)
        {
            PointInt leftTop = zone.LeftTopPoint;
            PointInt rightBottom = zone.RightBottomPoint;
            PointInt rightTop = new PointInt(rightBottom.X, leftTop.Y);
            PointInt leftBottom = new PointInt(leftTop.X, rightBottom.Y);
            this.DrawZoneLine(leftTop, rightTop);
            this.DrawZoneLine(rightTop, rightBottom);
            this.DrawZoneLine(rightBottom, leftBottom);
            this.DrawZoneLine(leftBottom, leftTop);
        }
    }
}
