using System.Diagnostics;
using System.Windows.Controls;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Shows a grid barcode's rows, columns and cells in the Grid of its template; redraws once per dispatcher turn.
	/// </summary>
	internal class GridBarcodeView
	{
		/// <summary>
		/// The name of the template's Grid.
		/// </summary>
		internal const string PanelName = "BarcodeGrid";

		private bool arrangeScheduled;

		public GridBarcodeView(XamGridBarcode owner)
		{
			this.Owner = owner;
		}

		private XamGridBarcode Owner { get; set; }

		/// <summary>
		/// The template's Grid, once the template is applied.
		/// </summary>
		internal Grid Panel { get; set; }

		/// <summary>
		/// Asks for a redraw after the current changes.
		/// </summary>
		public void ScheduleArrange()
		{
			if (this.arrangeScheduled)
			{
				return;
			}
			this.arrangeScheduled = true;
			this.Owner.Dispatcher.BeginInvoke(this.Arrange);
		}

		/// <summary>
		/// Reports an error of a barcode.
		/// </summary>
		public static void ErrorMessage(string message)
		{
			Trace.TraceError(message);
		}

		private void Arrange()
		{
			this.arrangeScheduled = false;
			this.Owner.DrawGrid();
			if (this.Panel == null)
			{
				return;
			}
			this.Panel.Children.Clear();
			this.Panel.ColumnDefinitions.Clear();
			this.Panel.RowDefinitions.Clear();
			foreach (ColumnDefinition column in this.Owner.BarcodeGrid.ColumnsDefinition)
			{
				this.Panel.ColumnDefinitions.Add(column);
			}
			foreach (RowDefinition row in this.Owner.BarcodeGrid.RowsDefinition)
			{
				this.Panel.RowDefinitions.Add(row);
			}
			foreach (var cell in this.Owner.BarcodeGrid.Cells)
			{
				this.Panel.Children.Add(cell);
			}
		}
	}
}
