using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Infragistics.Controls.Barcodes;

/// <summary>
/// Adds a QR code and a Royal Mail barcode to the page; the action prints what their own code laid out, and what the
/// barcode reader reads back from a bitmap of the QR code's modules.
/// </summary>
static class BarcodesExample
{
	public static Action Add(Panel page)
	{
		XamQRCodeBarcode qr = new XamQRCodeBarcode { Data = "WP8 barcodes", ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.Quartil };
		XamRoyalMailBarcode mail = new XamRoyalMailBarcode { Data = "SN34RD1A" };
		page.Children.Add(qr);
		page.Children.Add(mail);

		return () =>
		{
			Grid modules = (Grid)VisualTreeHelper.GetChild(qr, 0);
			Console.WriteLine("XamQRCodeBarcode: \"" + qr.Data + "\" -> " + modules.ColumnDefinitions.Count + "x" + modules.RowDefinitions.Count
				+ " modules with the quiet zone, " + Dark(modules).Count() + " dark, default size " + qr.DesiredSize);
			Grid bars = (Grid)VisualTreeHelper.GetChild(mail, 0);
			Console.WriteLine("XamRoyalMailBarcode: \"" + mail.Data + "\" -> " + bars.ColumnDefinitions.Count + " columns, " + Dark(bars).Count()
				+ " bars, labels " + string.Concat(bars.Children.OfType<TextBlock>().Select(t => t.Text)) + ", default size " + mail.DesiredSize);

			BarcodeReader reader = new BarcodeReader();
			reader.Decode(Bitmap(modules, 3));
			Console.WriteLine("BarcodeReader: from a bitmap of the QR code's modules read " + string.Join(", ", reader.ScanDataValue.Select((v, i) =>
				"\"" + v + "\" (" + reader.ScanDataSymbology[i] + ") at " + reader.Zones[i].Bounds)));
		};
	}

	static System.Collections.Generic.IEnumerable<Rectangle> Dark(Grid grid)
	{
		return grid.Children.OfType<Rectangle>().Where(r => ((SolidColorBrush)r.Fill).Color == Colors.Black);
	}

	// The grid's cells, each scale x scale pixels, dark cells black.
	static WriteableBitmap Bitmap(Grid grid, int scale)
	{
		WriteableBitmap bitmap = new WriteableBitmap(grid.ColumnDefinitions.Count * scale, grid.RowDefinitions.Count * scale);
		Array.Fill(bitmap.Pixels, -1);
		foreach (Rectangle cell in Dark(grid))
		{
			for (int y = Grid.GetRow(cell) * scale; y < (Grid.GetRow(cell) + 1) * scale; y++)
			{
				for (int x = Grid.GetColumn(cell) * scale; x < (Grid.GetColumn(cell) + 1) * scale; x++)
				{
					bitmap.Pixels[y * bitmap.PixelWidth + x] = unchecked((int)0xFF000000);
				}
			}
		}
		return bitmap;
	}
}
