/*
 * Renders grid barcodes in the host and reads the control's Grid back into a matrix of dark cells.
 * QR grids are checked by decoding that matrix with ZXing.Net's QR reader, and Royal Mail grids by
 * reading the bars off their rows. Input the control cannot encode is expected to be written to
 * Trace, not thrown, and to leave an empty grid. Errors collects those lines while an action runs.
 * After any property change, StandInHost.Layout must run before Cells reads the new grid.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Infragistics.Controls.Barcodes;
using Xunit;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace Barcodes.Tests
{
	// One class, so that the tests, which share the stand-in host, run one after another.
	public class GridBarcodeTests
	{
		private static T Show<T>(T barcode) where T : XamGridBarcode
		{
			// The layout pass builds the grid that Cells reads.
			StandInHost.Start(barcode);
			StandInHost.Layout();
			return barcode;
		}

		// The dark cells of the control's grid, [column, row].
		private static bool[,] Cells(XamGridBarcode barcode)
		{
			// Cells expects the control's first visual child to be its Grid.
			var grid = (Grid)VisualTreeHelper.GetChild(barcode, 0);
			var cells = new bool[grid.ColumnDefinitions.Count, grid.RowDefinitions.Count];
			// Only black-filled rectangles count. A rectangle spanning several columns or rows
			// marks every cell it covers.
			foreach (Rectangle r in grid.Children.OfType<Rectangle>().Where(r => ((SolidColorBrush)r.Fill).Color == Colors.Black))
				for (int c = 0; c < Grid.GetColumnSpan(r); c++)
					for (int w = 0; w < Grid.GetRowSpan(r); w++)
						cells[Grid.GetColumn(r) + c, Grid.GetRow(r) + w] = true;
			return cells;
		}

		private static Result Decode(bool[,] cells)
		{
			// Each cell becomes a 3×3 block of bytes, 0 for dark and 255 for light, so a 29-cell
			// grid gives an 87×87 luminance image.
			const int scale = 3;
			int w = cells.GetLength(0) * scale, h = cells.GetLength(1) * scale;
			var pixels = new byte[w * h];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
					pixels[y * w + x] = cells[x / scale, y / scale] ? (byte)0 : (byte)255;
			var image = new BinaryBitmap(new HybridBinarizer(new PlanarYUVLuminanceSource(pixels, w, h, 0, 0, w, h, false)));
			return new QRCodeReader().decode(image, null);
		}

		private static List<string> Errors(Action action)
		{
			var errors = new List<string>();
			// The listener is added only while the action runs. finally removes it even when the
			// action throws.
			var listener = new Listener(errors);
			Trace.Listeners.Add(listener);
			try { action(); }
			finally { Trace.Listeners.Remove(listener); }
			return errors;
		}

		private sealed class Listener : TraceListener
		{
			private readonly List<string> errors;
			public Listener(List<string> errors) { this.errors = errors; }
			public override void Write(string message) { }
			/// <summary>
			/// Only WriteLine is recorded; Write is ignored, so each entry is one complete line.
			/// </summary>
			public override void WriteLine(string message) { this.errors.Add(message); }
		}

		[Fact]
		public void QRCodeGridReadsBackAsItsDataInsideAQuietZone()
		{
			var cells = Cells(Show(new XamQRCodeBarcode { Data = "Hello, barcode" }));

			int n = cells.GetLength(0);
			// A version 1 symbol is 21 modules wide, and 4 quiet cells on each side make 29. The
			// loop checks that the outer four rows and columns are all light.
			Assert.Equal(21 + 8, n);
			for (int i = 0; i < n; i++)
				for (int q = 0; q < 4; q++)
					Assert.False(cells[q, i] || cells[n - 1 - q, i] || cells[i, q] || cells[i, n - 1 - q]);
			Assert.Equal("Hello, barcode", Decode(cells).Text);
		}

		[Fact]
		public void ErrorCorrectionLevelAndVersionShapeTheSymbol()
		{
			var barcode = Show(new XamQRCodeBarcode { Data = "HELLO" });
			barcode.ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.High;
			barcode.SizeVersion = SizeVersion.Version5;
			StandInHost.Layout();

			var cells = Cells(barcode);
			// Version 5 is 37 modules wide, plus the same 8 quiet cells.
			Assert.Equal(37 + 8, cells.GetLength(0));
			Result result = Decode(cells);
			Assert.Equal("HELLO", result.Text);
			Assert.Equal("H", result.ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL].ToString());
		}

		[Fact]
		public void EciHeaderNamesTheCharacterSetOfTheBytes()
		{
			var barcode = new XamQRCodeBarcode { Data = "Grüße €", EciHeaderDisplayMode = HeaderDisplayMode.Show, EciNumber = 26 };
			// The text must decode intact, non-ASCII characters included, which requires the bytes
			// to match the character set the header names.
			Assert.Equal("Grüße €", Decode(Cells(Show(barcode))).Text);
		}

		[Fact]
		public void QRCodeRefusesWhatItCannotEncode()
		{
			var barcode = Show(new XamQRCodeBarcode { Data = "1" });
			// Applies a change that must log an error and leave an empty grid. It then restores
			// every property touched here and checks that a grid is drawn again, so each call
			// starts from a working barcode.
			void Refused(Action change)
			{
				Assert.NotEmpty(Errors(() => { change(); StandInHost.Layout(); }));
				Assert.Equal(0, Cells(barcode).GetLength(0));
				barcode.Data = "1";
				barcode.EncodingMode = EncodingMode.Undefined;
				barcode.SizeVersion = SizeVersion.Undefined;
				barcode.Fnc1Mode = Fnc1Mode.None;
				barcode.EciNumber = 3;
				StandInHost.Layout();
				Assert.NotEqual(0, Cells(barcode).GetLength(0));
			}

			// Too long for the mode and level, too long for the version, outside the mode's characters.
			Refused(() => { barcode.EncodingMode = EncodingMode.Numeric; barcode.Data = new string('1', 5597); });
			Refused(() => { barcode.SizeVersion = SizeVersion.Version1; barcode.Data = new string('x', 15); });
			Refused(() => { barcode.EncodingMode = EncodingMode.Numeric; barcode.Data = "12A"; });
			Refused(() => { barcode.Fnc1Mode = Fnc1Mode.Industry; barcode.ApplicationIndicator = "ABC"; });
			// An ECI number out of range is reported at once and keeps the next drawing from happening.
			List<string> errors = null;
			// The inner Errors captures the EciNumber message, and the Data change then triggers
			// the layout whose drawing must fail.
			Refused(() => { errors = Errors(() => barcode.EciNumber = 1000000); barcode.Data = "2"; });
			Assert.Contains(errors, e => e.Contains("EciNumber"));
		}

		[Fact]
		public void RoyalMailLaysOutStartCharactersCheckAndStopBars()
		{
			var barcode = Show(new XamRoyalMailBarcode { Data = "ROYALMAIL" });
			var cells = Cells(barcode);

			// 5 quiet, start, 9 characters and the check of 4 bars each, stop, 5 quiet; a space before each bar.
			Assert.Equal(5 + 2 + 10 * 8 + 2 + 5, cells.GetLength(0));
			// Rows: quiet, ascender, tracker, descender, text, quiet. A bar: 1 tracker, 2 ascender, 3 descender, 4 full.
			int Bar(int column) => (cells[column, 1] ? 1 : 0) + (cells[column, 3] ? 2 : 0) + (cells[column, 2] ? 1 : 0);
			// Bar adds 1 for the ascender row, 2 for the descender row and 1 for the tracker row.
			// So tracker alone is 1, ascender with tracker 2, descender with tracker 3, and all
			// three 4. Column 6 is the start bar, after 5 quiet columns and its space.
			Assert.Equal(2, Bar(6));
			// Character i begins at column 8 + 8·i, with its bars on every second column. 'L' is
			// index 4, so its bars are at columns 40, 42, 44 and 46.
			Assert.Equal(new[] { 4, 1, 1, 4 }, Enumerable.Range(0, 4).Select(i => Bar(8 + 2 * i + 8 * 4)).ToArray()); // 'L'
			Assert.Equal(new[] { 4, 2, 1, 3 }, Enumerable.Range(0, 4).Select(i => Bar(8 + 2 * i + 8 * 9)).ToArray()); // check 'X'
			// The stop bar follows the ten characters at column 88.
			Assert.Equal(4, Bar(8 + 8 * 10));
			var labels = ((Grid)VisualTreeHelper.GetChild(barcode, 0)).Children.OfType<TextBlock>().Select(t => t.Text);
			// The labels include the check character after the data.
			Assert.Equal("ROYALMAILX", string.Concat(labels));
			barcode.ShowText = false;
			StandInHost.Layout();
			Assert.Empty(((Grid)VisualTreeHelper.GetChild(barcode, 0)).Children.OfType<TextBlock>());
			// Hiding the text leaves the width unchanged.
			Assert.Equal(5 + 2 + 10 * 8 + 2 + 5, Cells(barcode).GetLength(0));

			// Data the control cannot encode is logged and leaves the grid empty.
			Assert.NotEmpty(Errors(() => { barcode.Data = "SN3 4RD"; StandInHost.Layout(); }));
			Assert.Equal(0, Cells(barcode).GetLength(0));
		}

		[Fact]
		public void DefaultSizeFollowsModulesAndXDimension()
		{
			var qr = Show(new XamQRCodeBarcode { Data = "1", XDimension = 1 });
			// 96/25.4 is pixels per millimetre at 96 DPI, so a module is XDimension millimetres.
			// 29 modules give floor(109.6) = 109.
			double module = 96 / 25.4;
			Assert.Equal(new Size(Math.Floor(29 * module), Math.Floor(29 * module)), qr.DesiredSize);

			var mail = Show(new XamRoyalMailBarcode { Data = "A" });
			// "A" and its check make 16 columns, 30 in all. 30 × 0.63 × 3.78 ≈ 71.4, floored to
			// 71, and the height is floor(71/11) = 6.
			double width = Math.Floor((5 + 2 + 16 + 2 + 5) * 0.63 * module);
			Assert.Equal(new Size(width, Math.Floor(width / 11)), mail.DesiredSize);
		}
	}
}
