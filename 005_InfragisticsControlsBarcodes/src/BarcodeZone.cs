using System.Collections.Generic;
using System.Windows;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// A rectangle of the scanned image: a part to scan, or the place where a symbol was found.
    /// </summary>
    public class BarcodeZone
    {
        /// <param name="leftTop">The first pixel, in the (possibly zoomed) luminances.</param>
        /// <param name="rightBottom">The last pixel, inclusive.</param>
        /// <param name="orientation">The direction the zone is scanned in.</param>
        /// <param name="isZoomed">The luminances are the image zoomed twice.</param>
        internal BarcodeZone(PointInt leftTop, PointInt rightBottom, SymbolOrientation orientation, bool isZoomed)
        {
            this.LeftTopPoint = leftTop;
            this.RightBottomPoint = rightBottom;
            this.ScanOrientation = orientation;
            this.IsZoomed = isZoomed;
        }

        internal PointInt LeftTopPoint { get; private set; }

        internal PointInt RightBottomPoint { get; private set; }

        internal bool IsZoomed { get; private set; }

        /// <summary>
        /// The direction the zone was scanned in.
        /// </summary>
        public SymbolOrientation ScanOrientation { get; private set; }

        /// <summary>
        /// The zone in the pixels of the source image.
        /// </summary>
        public Rect Bounds
        {
            get
            {
                double scale = this.IsZoomed ? 0.5 : 1;
                return new Rect(this.LeftTopPoint.X * scale, this.LeftTopPoint.Y * scale, this.GetWidth() * scale, this.GetHeight() * scale);
            }
        }

        internal int GetWidth()
        {
            return this.RightBottomPoint.X - this.LeftTopPoint.X + 1;
        }

        internal int GetHeight()
        {
            return this.RightBottomPoint.Y - this.LeftTopPoint.Y + 1;
        }

        /// <summary>
        /// The luminances along the zone's middle row (horizontal zone) or middle column (vertical zone), in
        /// forward order; each sampled pixel is added to points.
        /// </summary>
        internal byte[] GetMiddleRow(byte[][] luminances, ref List<PointInt> points)
        {
            bool vertical = this.ScanOrientation == SymbolOrientation.Vertical;
            byte[] line = new byte[vertical ? this.GetHeight() : this.GetWidth()];
            for (int i = 0; i < line.Length; i++)
            {
                PointInt point = vertical ?
                    new PointInt(this.LeftTopPoint.X + this.GetWidth() / 2, this.LeftTopPoint.Y + i) :
                    new PointInt(this.LeftTopPoint.X + i, this.LeftTopPoint.Y + this.GetHeight() / 2);
                line[i] = luminances[point.Y][point.X];
                points.Add(point);
            }

            return line;
        }
    }
}
