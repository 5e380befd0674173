/*
 * Draws a four-state postal barcode on a grid. DrawBarcode adds three weighted bar rows and an
 * auto-sized text row between quiet-zone rows. It then writes, left to right, the '(' pattern, one
 * pattern per data character with an optional label under it, a check character from
 * RoyalMailAlgorithm.GenerateCheckSum, and the ')' pattern, with quiet-zone columns at both ends.
 * Each pattern is a byte array from RoyalMailAlgorithm.RoyalMailChars, and AddMailCharBars turns
 * each entry into a gap column and a bar column whose value picks which of the three rows it
 * covers.
 */
using Infragistics.Controls.Barcodes;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Represents a Royal Mail barcode.
	/// </summary>
	public class XamRoyalMailBarcode : XamGridBarcode
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public XamRoyalMailBarcode()
            : base()
        {
            this.RoyalMailAlgorithm = new RoyalMailAlgorithm();
            this.DefaultStyleKey = typeof(XamRoyalMailBarcode);

            // Quiet-zone widths that DrawBarcode places before the start pattern and after the
            // stop pattern.
            LeftQuietZoneWidth = 5;
            RightQuietZoneWidth = 5;
            XDimension = 0.63;

            // Width is held at eleven times the height for this symbology.
            this.WidthToHeightRatio = 11;
        }

        #region PROPERTIES

        private RoyalMailAlgorithm RoyalMailAlgorithm { get; set; }

        #endregion 
        #region METHODS

        /// <summary>
        /// Main method for drawing the barcode.
        /// </summary>
        protected override void DrawBarcode()
		{
			this.AddVerticalQuietZone(1);

			// Captured after the top quiet zone, so the bar rows are startRow to startRow + 2 and
			// the text row is startRow + 3; AddMailCharBars relies on this layout.
			int startRow = this.BarcodeGrid.RowsDefinition.Count;
			// The outer rows share the same weight, and the middle row is the shorter band that
			// every bar value covers.
			this.AddRow(3.423, GridUnitType.Star);
			this.AddRow(2.413, GridUnitType.Star);
			this.AddRow(3.423, GridUnitType.Star);
			this.AddRow(this.FontSize + 2 * XDimension, GridUnitType.Auto);

			this.AddVerticalQuietZone(1);

			this.AddHorizontalQuietZone(LeftQuietZoneWidth);

			AddMailCharBars(RoyalMailAlgorithm.RoyalMailChars['('], startRow);

			foreach (char v in this.Data)
			{
				// Column counts taken before and after the pattern give the span the character's
				// label is placed across.
				int start = this.BarcodeGrid.ColumnsDefinition.Count;
				AddMailCharBars(RoyalMailAlgorithm.RoyalMailChars[v], startRow);
				int end = this.BarcodeGrid.ColumnsDefinition.Count;

				if (this.ShowText)
					this.AddText(v.ToString(), start, end - start, startRow + 3, 1);
			}

			int start1 = this.BarcodeGrid.ColumnsDefinition.Count;
			// The check character is computed over the whole data string and drawn, with its own
			// label, between the data and the stop pattern.
			char checkSum = RoyalMailAlgorithm.GenerateCheckSum(this.Data);
			AddMailCharBars(RoyalMailAlgorithm.RoyalMailChars[checkSum], startRow);
			int end1 = this.BarcodeGrid.ColumnsDefinition.Count;
			TextBlock textBlock = this.ShowText ? this.AddText(checkSum.ToString(), start1, end1 - start1, startRow + 3, 1) : null;
			AddMailCharBars(RoyalMailAlgorithm.RoyalMailChars[')'], startRow);

			this.AddHorizontalQuietZone(RightQuietZoneWidth);
		}

        /// <summary>
        /// Validtes the data parameter.
        /// </summary>
        /// <param name="data"></param>
        /// <returns>True/False.</returns>
		protected override bool ValidateData(string data)
		{
			// Only digits and uppercase letters pass, so lowercase letters and spaces are
			// rejected.
			bool valid = base.ValidateData(data) &&
				BarcodeAlgorithm.AreCharsValid(data,
				"0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ");
			return valid;
		}

        /// <summary>
		/// Method that provides fake data to use when rendered in design time.
        /// </summary>
		/// <returns>Data</returns>
		protected override string GetDesignTimeFakeData()
		{
			return "ROYALMAIL";
		}
        #endregion 

		#region PRIVATE METHODS
		/// <summary>
		/// Each bar value yields two new columns, an unfilled gap and a filled bar. Value 1 covers
		/// only the middle row, 2 the top and middle, 3 the middle and bottom, and 4 or any other
		/// value all three rows. For example, {4, 1} adds gap, full bar, gap, middle-only bar.
		/// </summary>
		private void AddMailCharBars(byte[] bars, int startBarsRow)
		{
			foreach (int value in bars)
			{
				//insert space
				this.AddColumns(1);
				this.FillCell(this.BarcodeGrid.ColumnsDefinition.Count - 1, 1,
					this.BarcodeGrid.RowsDefinition.Count - 1 - 1, 1, false);

				switch (value)
				{
					case 1:
					this.AddColumns(1);
					this.FillCell(this.BarcodeGrid.ColumnsDefinition.Count - 1, 1,
						startBarsRow + 1, 1, true);
					break;
					case 2:
					this.AddColumns(1);
					this.FillCell(this.BarcodeGrid.ColumnsDefinition.Count - 1, 1,
						startBarsRow, 2, true);
					break;
					case 3:
					this.AddColumns(1);
					this.FillCell(this.BarcodeGrid.ColumnsDefinition.Count - 1, 1,
						startBarsRow + 1, 2, true);
					break;
					// Values outside 1 to 3 fall through to a full-height bar.
					case 4:
					default:
					this.AddColumns(1);
					this.FillCell(this.BarcodeGrid.ColumnsDefinition.Count - 1, 1,
						startBarsRow, 3, true);
					break;
				}
			}
		}
		#endregion 

		#region PROPERTIES

        #region ShowText

        /// <summary>
        /// Dependency property registration for ShowText.
        /// </summary>
        public static readonly DependencyProperty ShowTextProperty =
            DependencyProperty.Register("ShowText",
            typeof(bool), typeof(XamRoyalMailBarcode),
            new PropertyMetadata(true, (d, e) => ((XamRoyalMailBarcode)d).View.ScheduleArrange()));

        /// <summary>
        /// Gets or sets ShowText.
        /// </summary>
        public bool ShowText
        {
            // Read by DrawBarcode for each data and check character; it defaults to true, and a
            // change schedules an arrange.
            get
            {
                return (bool)this.GetValue(ShowTextProperty);
            }

            set
            {
                this.SetValue(ShowTextProperty, value);
            }
        }

        #endregion

        #endregion 
	}
}
