using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Base of the barcodes drawn as a grid of modules: holds the data and the module size, validates them, and
	/// lets the symbology draw its rows, columns and cells, which the view shows.
	/// </summary>
	public abstract class XamGridBarcode : Control
	{
		#region CONSTRUCTOR

		/// <summary>
		/// Constructor.
		/// </summary>
		protected XamGridBarcode()
		{
			this.BarcodeGrid = new BarcodeGrid();
			this.MeasureHelper = new MeasureHelper();
			this.View = new GridBarcodeView(this);
			this.WidthToHeightRatio = 1;
		}

		#endregion

		#region EVENTS

		/// <summary>
		/// Raised when the Data changes.
		/// </summary>
		public event EventHandler<DataChangedEventArgs> DataChanged;

		#endregion

		#region PROPERTIES

		internal BarcodeGrid BarcodeGrid { get; private set; }

		internal MeasureHelper MeasureHelper { get; private set; }

		internal GridBarcodeView View { get; private set; }

		/// <summary>
		/// The width to height ratio of the default size.
		/// </summary>
		protected double WidthToHeightRatio { get; set; }

		/// <summary>
		/// True when the data and the parameters can be drawn.
		/// </summary>
		protected bool IsValid
		{
			get { return this.ValidateData(this.Data) && this.ValidateParameters(); }
		}

		#region Data

		/// <summary>
		/// Dependency property registration for Data.
		/// </summary>
		public static readonly DependencyProperty DataProperty =
			DependencyProperty.Register("Data",
			typeof(string), typeof(XamGridBarcode),
			new PropertyMetadata(string.Empty, OnDataChanged));

		/// <summary>
		/// Gets or sets the data the barcode encodes.
		/// </summary>
		public string Data
		{
			get { return (string)this.GetValue(DataProperty); }
			set { this.SetValue(DataProperty, value); }
		}

		private static void OnDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamGridBarcode barcode = (XamGridBarcode)d;
			EventHandler<DataChangedEventArgs> handler = barcode.DataChanged;
			if (handler != null)
			{
				handler(barcode, new DataChangedEventArgs((string)e.NewValue));
			}
			barcode.View.ScheduleArrange();
		}

		#endregion

		#region XDimension

		/// <summary>
		/// Dependency property registration for XDimension.
		/// </summary>
		public static readonly DependencyProperty XDimensionProperty =
			DependencyProperty.Register("XDimension",
			typeof(double), typeof(XamGridBarcode),
			new PropertyMetadata(1.0, OnLayoutPropertyChanged));

		/// <summary>
		/// Gets or sets the width of the narrowest module, in millimetres.
		/// </summary>
		public double XDimension
		{
			get { return (double)this.GetValue(XDimensionProperty); }
			set { this.SetValue(XDimensionProperty, value); }
		}

		#endregion

		#region QuietZones

		/// <summary>
		/// Dependency property registration for LeftQuietZoneWidth.
		/// </summary>
		public static readonly DependencyProperty LeftQuietZoneWidthProperty =
			DependencyProperty.Register("LeftQuietZoneWidth",
			typeof(int), typeof(XamGridBarcode),
			new PropertyMetadata(0, OnLayoutPropertyChanged));

		/// <summary>
		/// Gets or sets the number of empty modules left of the symbol.
		/// </summary>
		public int LeftQuietZoneWidth
		{
			get { return (int)this.GetValue(LeftQuietZoneWidthProperty); }
			set { this.SetValue(LeftQuietZoneWidthProperty, value); }
		}

		/// <summary>
		/// Dependency property registration for RightQuietZoneWidth.
		/// </summary>
		public static readonly DependencyProperty RightQuietZoneWidthProperty =
			DependencyProperty.Register("RightQuietZoneWidth",
			typeof(int), typeof(XamGridBarcode),
			new PropertyMetadata(0, OnLayoutPropertyChanged));

		/// <summary>
		/// Gets or sets the number of empty modules right of the symbol.
		/// </summary>
		public int RightQuietZoneWidth
		{
			get { return (int)this.GetValue(RightQuietZoneWidthProperty); }
			set { this.SetValue(RightQuietZoneWidthProperty, value); }
		}

		private static void OnLayoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamGridBarcode)d).View.ScheduleArrange();
		}

		#endregion

		#endregion

		#region ABSTRACT AND VIRTUAL METHODS

		/// <summary>
		/// Draws the symbol into the cleared grid; called only when the data and the parameters are valid.
		/// </summary>
		protected abstract void DrawBarcode();

		/// <summary>
		/// Validates the data parameter.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <returns>True when there is data.</returns>
		protected virtual bool ValidateData(string data)
		{
			return !string.IsNullOrEmpty(data);
		}

		/// <summary>
		/// Validates the symbology's parameters.
		/// </summary>
		/// <returns>True or False.</returns>
		protected virtual bool ValidateParameters()
		{
			return true;
		}

		/// <summary>
		/// The size of the barcode when no size is set: its columns times the X dimension wide, at the aspect ratio.
		/// </summary>
		/// <param name="aspectRatio">The width to height ratio.</param>
		/// <returns>Size.</returns>
		protected internal virtual Size CalculateDefaultSize(double aspectRatio)
		{
			double width = this.BarcodeGrid.ColumnsDefinition.Count * this.MeasureHelper.GetXPixels(this.XDimension);
			return new Size(Math.Floor(width), Math.Floor(width / aspectRatio));
		}

		/// <summary>
		/// Calculate the aspect ratio.
		/// </summary>
		/// <returns>The width to height ratio.</returns>
		protected internal virtual double CalculateAspectRatio()
		{
			return this.WidthToHeightRatio;
		}

		/// <summary>
		/// Data to show in the designer when none is set.
		/// </summary>
		protected virtual string GetDesignTimeFakeData()
		{
			return string.Empty;
		}

		#endregion

		#region OVERRIDDEN METHODS

		/// <summary>
		/// Hands the template's grid to the view.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			this.View.Panel = this.GetTemplateChild(GridBarcodeView.PanelName) as Grid;
			this.View.ScheduleArrange();
		}

		/// <summary>
		/// Measures the template at the barcode's default size.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize)
		{
			Size size = this.CalculateDefaultSize(this.CalculateAspectRatio());
			base.MeasureOverride(size);
			return size;
		}

		#endregion

		#region METHODS

		/// <summary>
		/// Rebuilds the grid: validates, then lets the symbology draw.
		/// </summary>
		internal void DrawGrid()
		{
			if (string.IsNullOrEmpty(this.Data) && DesignerProperties.IsInDesignTool)
			{
				this.Data = this.GetDesignTimeFakeData();
			}
			this.ClearBarcodeGrid();
			if (!this.ValidateData(this.Data))
			{
				this.ErrorMessage(new ArgumentException("The Data \"" + this.Data + "\" can't be encoded in this barcode."));
			}
			else if (!this.ValidateParameters())
			{
				this.ErrorMessage(new ArgumentException("The barcode's parameters are not valid."));
			}
			else
			{
				this.DrawBarcode();
			}
			this.InvalidateMeasure();
		}

		/// <summary>
		/// Reports why the barcode could not be drawn.
		/// </summary>
		protected void ErrorMessage(Exception exception)
		{
			GridBarcodeView.ErrorMessage(exception.Message);
		}

		/// <summary>
		/// Removes all rows, columns and cells.
		/// </summary>
		protected void ClearBarcodeGrid()
		{
			this.BarcodeGrid.Clear();
		}

		/// <summary>
		/// Appends empty rows of one module each.
		/// </summary>
		protected void AddVerticalQuietZone(int count)
		{
			for (int i = 0; i < count; i++)
			{
				this.AddRow(1, GridUnitType.Star);
			}
		}

		/// <summary>
		/// Appends empty columns of one module each.
		/// </summary>
		protected void AddHorizontalQuietZone(int count)
		{
			this.AddColumns(count);
		}

		/// <summary>
		/// Appends a row.
		/// </summary>
		protected void AddRow(double value, GridUnitType unit)
		{
			this.BarcodeGrid.RowsDefinition.Add(new RowDefinition { Height = new GridLength(value, unit) });
		}

		/// <summary>
		/// Appends columns of one module each.
		/// </summary>
		protected void AddColumns(int count)
		{
			for (int i = 0; i < count; i++)
			{
				this.BarcodeGrid.ColumnsDefinition.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			}
		}

		/// <summary>
		/// Places a cell: a bar in the Foreground when filled, else a space in the Background.
		/// </summary>
		protected void FillCell(int column, int columnSpan, int row, int rowSpan, bool filled)
		{
			Rectangle cell = new Rectangle { Fill = filled ? this.Foreground : this.Background };
			this.BarcodeGrid.Add(cell, column, columnSpan, row, rowSpan);
		}

		/// <summary>
		/// Places a label spanning cells.
		/// </summary>
		protected TextBlock AddText(string text, int column, int columnSpan, int row, int rowSpan)
		{
			TextBlock textBlock = new TextBlock
			{
				Text = text,
				FontSize = this.FontSize,
				Foreground = this.Foreground,
				TextAlignment = TextAlignment.Center
			};
			this.BarcodeGrid.Add(textBlock, column, columnSpan, row, rowSpan);
			return textBlock;
		}

		#endregion
	}
}
