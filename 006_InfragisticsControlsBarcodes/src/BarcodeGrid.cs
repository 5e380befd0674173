using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// The rows, columns and cells a grid barcode draws, before the view shows them.
	/// </summary>
	internal class BarcodeGrid
	{
		public BarcodeGrid()
		{
			this.ColumnsDefinition = new List<ColumnDefinition>();
			this.RowsDefinition = new List<RowDefinition>();
			this.Cells = new List<FrameworkElement>();
		}

		public List<ColumnDefinition> ColumnsDefinition { get; private set; }

		public List<RowDefinition> RowsDefinition { get; private set; }

		/// <summary>
		/// The bars, spaces and labels, each placed with the Grid's attached properties.
		/// </summary>
		public List<FrameworkElement> Cells { get; private set; }

		public void Add(FrameworkElement cell, int column, int columnSpan, int row, int rowSpan)
		{
			Grid.SetColumn(cell, column);
			Grid.SetColumnSpan(cell, columnSpan);
			Grid.SetRow(cell, row);
			Grid.SetRowSpan(cell, rowSpan);
			this.Cells.Add(cell);
		}

		public void Clear()
		{
			this.ColumnsDefinition.Clear();
			this.RowsDefinition.Clear();
			this.Cells.Clear();
		}
	}
}
