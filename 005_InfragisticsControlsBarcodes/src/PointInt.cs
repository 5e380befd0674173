namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// A pixel position: X is the column, Y the row.
    /// </summary>
    public struct PointInt
    {
        public PointInt(int x, int y)
            : this()
        {
            this.X = x;
            this.Y = y;
        }

        public int X { get; private set; }

        public int Y { get; private set; }
    }
}
