/*
 * Draws known symbols into bitmaps with ZXing.Net's writer, runs BarcodeReader over them, and
 * checks each value, symbology and traced zone. Draw returns the rectangle of the dark pixels it
 * wrote, and Near compares that rectangle with the zone the reader reports, allowing two pixels on
 * each edge. The expected arrays fix the order in which the reader reports symbols, and in every
 * test that has a QR code it comes first. Options such as SymbologyTypes,
 * MaxNumberOfSymbolsToRead, ScanOrientation and TryHarder are set on the reader before Decode.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using Infragistics.Controls.Barcodes;
using Xunit;
using ZXing;
using ZXing.Common;

namespace Barcodes.Tests
{
	public class BarcodeReaderTests
	{
		/// <summary>
		/// Opaque black as a signed ARGB int, the format of WriteableBitmap.Pixels. unchecked is
		/// needed because the value is above int.MaxValue.
		/// </summary>
		private const int Black = unchecked((int)0xFF000000);

		// Draws a symbol with ZXing.Net's writer at (left, top), turned a quarter clockwise (turns 1) or anticlockwise
		// (turns -1); gives the rectangle of its dark pixels.
		private static Rect Draw(WriteableBitmap bitmap, BarcodeFormat format, string text, int left, int top, int width, int height, int turns = 0)
		{
			// Margin 0 and PureBarcode leave only the modules, with no quiet zone or printed text,
			// so the returned rectangle is the symbol itself.
			var writer = new BarcodeWriterGeneric { Format = format, Options = new EncodingOptions { Width = width, Height = height, Margin = 0, PureBarcode = true } };
			BitMatrix m = writer.Encode(text);
			// Starting from Rect.Empty and adding each 1×1 dark cell gives the tight bounding box.
			// It stays Empty if nothing was drawn.
			Rect bounds = Rect.Empty;
			for (int y = 0; y < m.Height; y++)
				for (int x = 0; x < m.Width; x++)
					if (m[x, y])
					{
						// For turns 1, the module at (x, y) goes to column Height−1−y and row x,
						// so the matrix's top row becomes the rightmost column. For turns −1 it
						// goes to column y and row Width−1−x, so that row becomes the leftmost
						// column. A turned 300×60 request therefore covers about 60×300 pixels.
						int px = left + (turns == 0 ? x : turns > 0 ? m.Height - 1 - y : y);
						int py = top + (turns == 0 ? y : turns > 0 ? x : m.Width - 1 - x);
						bitmap.Pixels[py * bitmap.PixelWidth + px] = Black;
						bounds.Union(new Rect(px, py, 1, 1));
					}
			return bounds;
		}

		private static WriteableBitmap Blank(int width, int height, int paper = -1)
		{
			var bitmap = new WriteableBitmap(width, height);
			// The default -1 is 0xFFFFFFFF, opaque white.
			Array.Fill(bitmap.Pixels, paper);
			return bitmap;
		}

		// Paper of greys between 216 and 255, the same for a seed.
		private static WriteableBitmap Noisy(int width, int height, int seed)
		{
			var random = new Random(seed);
			var bitmap = new WriteableBitmap(width, height);
			for (int i = 0; i < bitmap.Pixels.Length; i++)
				bitmap.Pixels[i] = Black | 0x010101 * (255 - random.Next(40));
			return bitmap;
		}

		// Code 128 (1 pixel modules), EAN-13 (2 pixel modules) and a QR code, one under another.
		private static WriteableBitmap ThreeSymbols(out Rect code128, out Rect ean13, out Rect qr)
		{
			// The symbols start at rows 20, 120 and 220, and none of them overlap.
			var bitmap = Blank(400, 420);
			code128 = Draw(bitmap, BarcodeFormat.CODE_128, "CODE-128 ok", 40, 20, 300, 60);
			ean13 = Draw(bitmap, BarcodeFormat.EAN_13, "5901234123457", 60, 120, 200, 60);
			qr = Draw(bitmap, BarcodeFormat.QR_CODE, "QR in a bitmap", 100, 220, 150, 150);
			return bitmap;
		}

		// The traced zone reaches the first light row beyond the bars.
		private static void Near(Rect expected, BarcodeZone zone)
		{
			Rect actual = zone.Bounds;
			// The message prints both rectangles when any edge differs by more than two pixels.
			Assert.True(Math.Abs(expected.Left - actual.Left) <= 2 && Math.Abs(expected.Top - actual.Top) <= 2
				&& Math.Abs(expected.Right - actual.Right) <= 2 && Math.Abs(expected.Bottom - actual.Bottom) <= 2,
				"expected " + expected + ", found " + actual);
		}

		[Fact]
		public void ReadsEachSymbolOnceWithItsSymbologyAndZone()
		{
			var reader = new BarcodeReader();
			// Decode returns the number of symbols read.
			Assert.Equal(3, reader.Decode(ThreeSymbols(out Rect code128, out Rect ean13, out Rect qr)));

			Assert.Equal(new[] { "QR in a bitmap", "CODE-128 ok", "5901234123457" }, reader.ScanDataValue);
			Assert.Equal(new[] { Symbology.QRCode, Symbology.Code128, Symbology.Ean13 }, reader.ScanDataSymbology);
			Near(qr, reader.Zones[0]);
			Near(code128, reader.Zones[1]);
			Near(ean13, reader.Zones[2]);
		}

		[Fact]
		public void OnlyTheAskedSymbologiesAndNumberOfSymbolsAreRead()
		{
			WriteableBitmap bitmap = ThreeSymbols(out _, out _, out _);
			// Restricting to EAN-13 drops the other two symbols even though they can be read.
			var reader = new BarcodeReader { SymbologyTypes = Symbology.Ean13 };
			reader.Decode(bitmap);
			Assert.Equal(new[] { "5901234123457" }, reader.ScanDataValue);

			// The limit keeps the first two in report order, so the EAN-13 is the one dropped, and
			// its zone goes with it.
			reader = new BarcodeReader { MaxNumberOfSymbolsToRead = 2 };
			reader.Decode(bitmap);
			Assert.Equal(new[] { "QR in a bitmap", "CODE-128 ok" }, reader.ScanDataValue);
			Assert.Equal(2, reader.Zones.Count);
		}

		[Fact]
		public void ReadsASymbolOnAColouredLabel()
		{
			// Opaque yellow paper; the bars must still be told apart from a background that is not
			// white.
			var bitmap = Blank(400, 120, unchecked((int)0xFFFFFF00));
			Draw(bitmap, BarcodeFormat.CODE_128, "on yellow", 40, 30, 300, 60);
			var reader = new BarcodeReader();
			reader.Decode(bitmap);
			Assert.Equal(new[] { "on yellow" }, reader.ScanDataValue);
		}

		// The asked ITF-14 stands between a Code 128 and an EAN-13 on the same rows.
		[Fact]
		public void TheAskedSymbologyIsReadBesideOthers()
		{
			var bitmap = Blank(700, 100);
			Draw(bitmap, BarcodeFormat.CODE_128, "LEFT", 20, 20, 150, 60);
			// The ITF sits between the others with gaps of about 30 pixels, on the same rows.
			Rect itf = Draw(bitmap, BarcodeFormat.ITF, "12345678901231", 200, 20, 270, 60);
			Draw(bitmap, BarcodeFormat.EAN_13, "5901234123457", 500, 20, 190, 60);
			var reader = new BarcodeReader { SymbologyTypes = Symbology.Interleaved2Of5 };
			reader.Decode(bitmap);
			Assert.Equal(new[] { "12345678901231" }, reader.ScanDataValue);
			Near(itf, reader.Zones[0]);
		}

		[Fact]
		public void VerticalSymbolsAreFoundWhenVerticalIsAsked()
		{
			var bitmap = Blank(300, 400);
			Rect down = Draw(bitmap, BarcodeFormat.CODE_128, "DOWN", 30, 40, 300, 60, 1);
			Rect up = Draw(bitmap, BarcodeFormat.CODE_39, "UP", 170, 40, 300, 60, -1);
			// Both symbols are turned, so their bars run across the image and a horizontal scan
			// must find nothing.
			var reader = new BarcodeReader { ScanOrientation = SymbolOrientation.Horizontal };
			Assert.Equal(0, reader.Decode(bitmap));

			reader.ScanOrientation = SymbolOrientation.Vertical;
			Assert.Equal(2, reader.Decode(bitmap));
			Assert.Equal(new[] { "DOWN", "UP" }, reader.ScanDataValue);
			Assert.Equal(new[] { Symbology.Code128, Symbology.Code39 }, reader.ScanDataSymbology);
			Near(down, reader.Zones[0]);
			Near(up, reader.Zones[1]);
			// Each zone records the orientation in which its symbol was found.
			Assert.Equal(SymbolOrientation.Vertical, reader.Zones[1].ScanOrientation);
		}

		// Linear symbols go through the complex-linear recognition, line by line; one symbol spans several strips.
		[Fact]
		public void TryHarderReadsTheZoomedImageAndGivesZonesInImagePixels()
		{
			var bitmap = Blank(300, 300);
			Rect ean13 = Draw(bitmap, BarcodeFormat.EAN_13, "5901234123457", 20, 20, 200, 60);
			Rect qr = Draw(bitmap, BarcodeFormat.QR_CODE, "zoomed", 60, 120, 120, 120);
			var reader = new BarcodeReader { TryHarder = true };
			reader.Decode(bitmap);

			Assert.Equal(new[] { "zoomed", "5901234123457" }, reader.ScanDataValue);
			Near(qr, reader.Zones[0]);
			Near(ean13, reader.Zones[1]);
		}

		[Fact]
		public void TryHarderReadsNothingFromBlankPaperAndEachSymbolOnce()
		{
			var reader = new BarcodeReader { TryHarder = true };
			// Noise alone must produce no reads.
			Assert.Equal(0, reader.Decode(Noisy(300, 300, 7)));

			WriteableBitmap bitmap = Noisy(400, 420, 100);
			Draw(bitmap, BarcodeFormat.QR_CODE, "QR above", 100, 20, 150, 150);
			Rect itf = Draw(bitmap, BarcodeFormat.ITF, "12345678901231", 20, 220, 360, 80);
			reader.Decode(bitmap);
			Assert.Equal(new[] { "QR above", "12345678901231" }, reader.ScanDataValue);
			// Even on noisy paper, the ITF zone must fit its bars within two pixels.
			Near(itf, reader.Zones[1]);
		}

		[Fact]
		public void ConvertedImageMarksTheZonesFound()
		{
			var reader = new BarcodeReader();
			reader.Decode(ThreeSymbols(out _, out Rect ean13, out _));
			var image = (WriteableBitmap)reader.GetConvertedImage();

			// Indexes the pixels row by row, truncating fractional coordinates.
			int Pixel(double x, double y) => image.Pixels[(int)y * image.PixelWidth + (int)x];
			Rect qrZone = reader.Zones[0].Bounds;
			// The QR zone's left edge at mid-height is drawn in red.
			Assert.Equal(unchecked((int)0xFFFF0000), Pixel(qrZone.Left, qrZone.Top + qrZone.Height / 2));
			// A linear symbol: its first bar's edge traced in green, the line between the traced corners in red.
			Assert.Equal(unchecked((int)0xFF008000), Pixel(ean13.Left, ean13.Top + 5));
			Assert.Equal(unchecked((int)0xFFFF0000), Pixel(ean13.Left + ean13.Width / 2, ean13.Top - 1));
			// A pixel away from every symbol keeps the white paper.
			Assert.Equal(-1, Pixel(5, 5));
		}
	}
}
