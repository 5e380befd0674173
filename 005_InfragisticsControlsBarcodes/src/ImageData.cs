using System.Collections.Generic;
using System.Windows.Media;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// The debug marks of a recognition: each point (in the pixels of the source image) with its colour.
    /// </summary>
    internal class ImageData
    {
        public ImageData()
        {
            this.Colors = new List<Color>();
            this.Points = new List<PointInt>();
        }

        public List<Color> Colors { get; private set; }

        public List<PointInt> Points { get; private set; }
    }
}
