/*
 * Turns a WriteableBitmap into a row-major grid of grey bytes for the barcode recognisers, and
 * turns such a grid back into a displayable bitmap with marker pixels drawn on it. GetImageInfo
 * reads the packed ARGB pixels. When asked to try harder, it instead upsamples the colour image to
 * twice the width and height with bicubic interpolation before converting it to grey. The grid and
 * the zoom flag are kept in instance fields, so GetConvertedImage reflects only the most recent
 * GetImageInfo call. Rebuilding a zoomed grid keeps only odd rows and columns, which hold exactly
 * the source pixels, so the result has the original size.
 */
using System;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Infragistics.Controls.Barcodes
{
    internal class ImageProcessing
    {
        /// <summary>
        /// White also serves as the opaque alpha when grey bytes are turned back into colours.
        /// </summary>
        internal const byte White = byte.MaxValue;
        internal const byte Black = 0;

        /// <summary>
        /// Grey grid from the last GetImageInfo call, indexed [row][column]; GetConvertedImage
        /// reads it.
        /// </summary>
        private byte[][] scanDataBytes;
        /// <summary>
        /// True when scanDataBytes holds the doubled-size grid.
        /// </summary>
        private bool isZoomed;
        private static WriteableBitmap sourceBitmap;

        /// <summary>
        /// Returns the grey grid for bitmap; with tryHarder the grid is twice as wide and tall, so
        /// 640x480 pixels become 1280x960 bytes.
        /// </summary>
        public byte[][] GetImageInfo(WriteableBitmap bitmap, bool tryHarder)
        {
            sourceBitmap = bitmap;
            byte[][] luminances = this.CalculateLuminance(bitmap);
            this.isZoomed = tryHarder;
            if (tryHarder)
            {
                Color[][] rgbs = GetImageRgbBytes(bitmap);
                luminances = CalculateLuminance(ZoomInColorImage(rgbs));
                this.isZoomed = true;
            }

            this.scanDataBytes = luminances;
            return luminances;
        }

        private byte[][] CalculateLuminance(WriteableBitmap bitmap)
        {
            // Pixels are packed ARGB ints in row-major order, so pixel (row i, column j) sits at j
            // + PixelWidth * i; alpha is ignored.
            byte[][] data = new byte[bitmap.PixelHeight][];
            for (int i = 0; i < bitmap.PixelHeight; i++)
            {
                data[i] = new byte[bitmap.PixelWidth];
                for (int j = 0; j < bitmap.PixelWidth; j++)
                {
                    int p = bitmap.Pixels[j + bitmap.PixelWidth * i];
                    // Weights green twice, as the zoomed path does: (R + 2G + B) / 4, which leaves grey as it is.
                    data[i][j] = (byte)((((p >> 16) & 0xff) + (((p >> 8) & 0xff) << 1) + ((p) & 0xff)) >> 2);
                }
            }

            return data;
        }

        /// <summary>
        /// Uses the same weighting as the bitmap overload, and the grey shortcut gives the same
        /// byte, since (v + 2v + v) &gt;&gt; 2 equals v. Row width is taken from the first row, so
        /// all rows must be equally long.
        /// </summary>
        private static byte[][] CalculateLuminance(Color[][] data)
        {
            byte[][] resData = new byte[data.Length][];
            for (int i = 0; i < data.Length; i++)
            {
                resData[i] = new byte[data[0].Length];
                for (int j = 0; j < data[0].Length; j++)
                {
                    int red = data[i][j].R;
                    int green = data[i][j].G;
                    int blue = data[i][j].B;
                    if (red == green && green == blue)
                    {
                        resData[i][j] = (byte)red;
                    }
                    else
                    {
                        resData[i][j] = (byte)((red + green + green + blue) >> 2);
                    }
                }
            }

            return resData;
        }

        /// <summary>
        /// Doubles width and height; the factor 0.5 maps each output index back to half its value
        /// in source coordinates.
        /// </summary>
        private static Color[][] ZoomInColorImage(Color[][] s)
        {
            return ProcessBicubicInterpolationForRgbData(s, 0.5, 0.5);
        }

        /// <summary>
        /// Cubic convolution kernel with a = -0.5. It is 1 at 0, 0 at every other integer, and 0
        /// from 2 outward. At offsets 0.5 and 1.5 it gives 0.5625 and -0.0625, so the four taps of
        /// a midpoint sum to 1.
        /// </summary>
        private static double BiCubicKernel(double x)
        {
            if (x < 0)
            {
                x = -x;
            }

            double kernelValue = 0.0;

            if (x <= 1)
            {
                kernelValue = (1.5 * x - 2.5) * x * x + 1;
            }
            else if (x < 2)
            {
                kernelValue = ((-0.5 * x + 2.5) * x - 4) * x + 2;
            }

            return kernelValue;
        }

        /// <summary>
        /// The output has 2*height rows of 2*width colours, and each output pixel is a weighted sum
        /// of the 4x4 source neighbourhood around it. Input with fewer than two rows gives null.
        /// </summary>
        private static Color[][] ProcessBicubicInterpolationForRgbData(Color[][] data, double xFactor, double yFactor)
        {
            if (data == null || data.Length <= 1)
            {
                return null;
            }

            int width = data[0].Length;
            int height = data.Length;
            Color[][] resultData = new Color[height * 2][];

            int lastRowIndex = height - 1;
            int lastColumnIndex = width - 1;

            for (int i = 0; i < resultData.Length; i++)
            {
                resultData[i] = new Color[width * 2];
                // Output row i maps to source row i*0.5 - 0.5. An odd i lands exactly on source
                // row (i-1)/2 with dy 0, so the kernel weights are 0, 1, 0, 0 and the source row
                // is copied; an even i falls halfway between rows. At i = 0 the value is -0.5, the
                // int cast truncates toward zero to row 0, and dy becomes -0.5.
                double tmpRow = i * yFactor - 0.5;
                int row = (int)tmpRow;
                double dy = tmpRow - row;

                for (int j = 0; j < resultData[0].Length; j++)
                {
                    double tmpCol = j * xFactor - 0.5;
                    int col = (int)tmpCol;
                    double dx = tmpCol - col;

                    double rChannel = 0.0;
                    double gChannel = 0.0;
                    double bChannel = 0.0;
                    Color pixelIntensity = new Color();

                    for (int m = -1; m < 3; m++)
                    {
                        double kernelY = BiCubicKernel(dy - m);

                        int rowIndex = row + m;
                        // Taps beyond the image edge are clamped to the first or last row,
                        // repeating edge pixels rather than indexing outside the array.
                        rowIndex = (rowIndex < 0) ? 0 : rowIndex;
                        rowIndex = (rowIndex > lastRowIndex) ? lastRowIndex : rowIndex;

                        for (int n = -1; n < 3; n++)
                        {
                            double kernel = kernelY * BiCubicKernel(n - dx);

                            int columnIndex = col + n;
                            // The same edge clamping, applied to columns.
                            columnIndex = (columnIndex < 0) ? 0 : columnIndex;
                            columnIndex = (columnIndex > lastColumnIndex) ? lastColumnIndex : columnIndex;

                            // get the value of the pixel
                            pixelIntensity = data[rowIndex][columnIndex];

                            // update the sums
                            rChannel += kernel * pixelIntensity.R;
                            gChannel += kernel * pixelIntensity.G;
                            bChannel += kernel * pixelIntensity.B;
                        }
                    }

                    // Sums can fall outside 0..255 because the kernel has negative lobes, so they
                    // are clamped.
                    resultData[i][j].R = (byte)Math.Clamp(rChannel, 0, 255);
                    resultData[i][j].G = (byte)Math.Clamp(gChannel, 0, 255);
                    resultData[i][j].B = (byte)Math.Clamp(bChannel, 0, 255);
                    // Alpha is not interpolated; it is copied from the last tap read, the clamped
                    // pixel at row+2, col+2.
                    resultData[i][j].A = pixelIntensity.A;
                }
            }

            return resultData;
        }

        private Color[][] GetImageRgbBytes(WriteableBitmap bitmap)
        {
            Color[][] data = new Color[bitmap.PixelHeight][];
            for (int i = 0; i < bitmap.PixelHeight; i++)
            {
                data[i] = GetRgbRow(bitmap, i);
            }

            return data;
        }

        /// <summary>
        /// Rebuilds a grey bitmap from a grid. For a zoomed grid the size is halved and only odd
        /// rows and columns are copied, so an 8-column row keeps columns 1, 3, 5 and 7 at x 0 to 3.
        /// </summary>
        private static BitmapSource CreateImageFromPixelsArray(byte[][] data, ImageData imageData, bool isImageZoomed)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }

            int width = isImageZoomed ? data[0].Length / 2 : data[0].Length;
            int height = isImageZoomed ? data.Length / 2 : data.Length;

            WriteableBitmap image = new WriteableBitmap(width, height);

            int indexStep = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (isImageZoomed && (i % 2 == 0))
                {
                    continue;
                }

                for (int j = 0; j < data[0].Length; j++)
                {
                    if (isImageZoomed && (j % 2 == 0))
                    {
                        continue;
                    }

                    int d = data[i][j];
                    Color c = Color.FromArgb(White, (byte)d, (byte)d, (byte)d);
                    // For an odd j, j / 2 gives (j - 1) / 2, the column in the halved image.
                    int pixelIndex = isImageZoomed ? indexStep + (j / 2) : indexStep + j;
                    image.Pixels[pixelIndex] = ImageProcessing.GetColorNum(c);
                }

                // Advances only for rows that are kept, because skipped rows leave through
                // continue.
                indexStep += width;
            }

            return DrawPatterns(image, imageData);
        }

        /// <summary>
        /// Colors and Points are parallel lists; when either is null or their counts differ, the
        /// image is returned without markers.
        /// </summary>
        private static BitmapSource DrawPatterns(WriteableBitmap image, ImageData imageData)
        {
            if (imageData.Colors == null || imageData.Points == null || imageData.Colors.Count != imageData.Points.Count)
            {
                return image;
            }

            for (int i = 0; i < imageData.Colors.Count; i++)
            {
                // Points are in image coordinates, so (x, y) maps to y * PixelWidth + x in the
                // row-major buffer.
                int pixelIndex = imageData.Points[i].Y * image.PixelWidth + imageData.Points[i].X;
                // Points past the end of the pixel buffer are skipped.
                if (pixelIndex < image.Pixels.Length)
                {
                    image.Pixels[pixelIndex] = ImageProcessing.GetColorNum(imageData.Colors[i]);
                }
            }

            return image;
        }

        /// <summary>
        /// Unpacks one row of the bitmap's ARGB ints into Color values.
        /// </summary>
        private Color[] GetRgbRow(WriteableBitmap wbmap, int rowIndex)
        {
            int startIndex = wbmap.PixelWidth * rowIndex;
            int rowSize = wbmap.PixelWidth;
            int endIndex = startIndex + rowSize;

            Color[] rowData = new Color[rowSize];
            for (int j = startIndex; j < endIndex; j++)
            {
                int colorAsInt = wbmap.Pixels[j];
                Color c = GetColor(colorAsInt);
                rowData[j - startIndex] = c;
            }

            return rowData;
        }

        /// <summary>
        /// Depends on the fields set by GetImageInfo; before any such call scanDataBytes is null
        /// and the result is null.
        /// </summary>
        public BitmapSource GetConvertedImage(ImageData imageData)
        {
            return CreateImageFromPixelsArray(this.scanDataBytes, imageData, this.isZoomed);
        }

        /// <summary>
        /// Static variant for a grid and zoom flag held by the caller, so it does not depend on any
        /// instance's last call.
        /// </summary>
        public static BitmapSource GetConvertedImageByBytes(byte[][] asyncScanData, ImageData imageData, bool isImageZoomed)
        {
            if (asyncScanData == null)
            {
                return null;
            }

            return CreateImageFromPixelsArray(asyncScanData, imageData, isImageZoomed);
        }

        /// <summary>
        /// Packs to the ARGB int layout that WriteableBitmap.Pixels uses; GetColor reverses it.
        /// </summary>
        private static int GetColorNum(Color c)
        {
            int colorNum = c.A << 24 | c.R << 16 | c.G << 8 | c.B;
            return colorNum;
        }

        private static Color GetColor(int colorAsInt)
        {
            return Color.FromArgb((byte)((colorAsInt >> 24) & 0xFF), (byte)((colorAsInt >> 16) & 0xFF), (byte)((colorAsInt >> 8) & 0xFF), (byte)((colorAsInt) & 0xFF));
        }
    }
}
