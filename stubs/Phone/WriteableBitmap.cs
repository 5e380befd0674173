// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.Media.Imaging): a bitmap is its pixel size and its
// pixels, 32-bit ARGB, row by row; nothing is drawn.
namespace System.Windows.Media.Imaging
{
	public abstract partial class BitmapSource : ImageSource
	{
		public int PixelWidth { get; protected set; }
		public int PixelHeight { get; protected set; }
	}

	public partial class WriteableBitmap : BitmapSource
	{
		public WriteableBitmap(int pixelWidth, int pixelHeight)
		{
			this.PixelWidth = pixelWidth;
			this.PixelHeight = pixelHeight;
			this.Pixels = new int[pixelWidth * pixelHeight];
		}

		public int[] Pixels { get; private set; }
	}
}
