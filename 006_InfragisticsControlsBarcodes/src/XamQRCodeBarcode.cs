/*
 * Renders a QR code as a grid of square cells. The constructor builds a QRCodeEncoder tied to this
 * control. DrawBarcode asks it for a module matrix, surrounds that matrix with four quiet-zone
 * rows and columns on every side, and fills one cell per dark module. Data length is checked
 * against QRCodeAlgorithm.MaxDataLength for the chosen encoding mode and error correction level.
 * ValidateParameters checks the ECI number and, in Industry FNC1 mode, the application indicator.
 * Each property change schedules an arrange on the view, except that an out-of-range ECI number or
 * an invalid non-empty application indicator reports an error instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Geom = System.Windows.Media.Geometry;
using Colors = System.Windows.Media.Colors;
using System.Windows.Controls.Primitives;
using sysNtf = System.ComponentModel;
using Infragistics.Controls.Barcodes;
using System.Text;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Represents a QR code.
	/// </summary>
	[WidgetModule("QRCodeBarcode")]
	[MainWidget("QRCodeBarcode")]
	public class XamQRCodeBarcode : XamGridBarcode
	{
        #region PROPERTIES

        /// <summary>
        /// Created once in the constructor and not replaced in this class; DrawBarcode draws
        /// nothing while it is null.
        /// </summary>
        private QRCodeEncoder Encoder { get; set; }

        #endregion 

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor.
        /// </summary>
        public XamQRCodeBarcode()
            : base()
        {
            // Makes the control pick up the default style keyed by its own type rather than the
            // base class's.
            this.DefaultStyleKey = typeof(XamQRCodeBarcode);

            this.Encoder = new QRCodeEncoder(this);

            // Module size used by CalculateDefaultSize, where each grid row and column is this
            // many units converted to pixels.
            this.XDimension = 0.7;
        }
        #endregion 

        #region ABSTRACT METHODS

		/// <summary>
		/// Validtes the data parameter.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <returns>True/False.</returns>
		protected override bool ValidateData(string data)
		{
			// The base checks run first, and the length limit is applied only to data they accept.
			bool valid = base.ValidateData(data);
			if (valid)
			{
				// The table is indexed by the enum values themselves: mode first (Numeric 0 to
				// Kanji 3), then level (Medium 0, Low 1, High 2, Quartil 3). For example,
				// Alphanumeric at High reads MaxDataLength[1][2]. Undefined is -1 and cannot
				// index, so it gets 0 here and the next check skips it.
				int maxDataChars = this.EncodingMode != Controls.Barcodes.EncodingMode.Undefined ?
				QRCodeAlgorithm.MaxDataLength[(int)this.EncodingMode][(int)this.ErrorCorrectionLevel] : 0;
				// The limit is compared to the string's UTF-16 character count, and with
				// EncodingMode Undefined no length limit applies.
				if (this.EncodingMode != Controls.Barcodes.EncodingMode.Undefined &&
					data.Length > maxDataChars)
				{
					valid = false;
				}
			}
			return valid;
		}

        /// <summary>
        /// Validates all parameters.
        /// </summary>
        /// <returns>True or False.</returns>
		protected override bool ValidateParameters()
		{
			// The application indicator matters only in Industry FNC1 mode, and it is checked only
			// when the base parameters already passed.
			bool valid = base.ValidateParameters();
			if (this.Fnc1Mode == Controls.Barcodes.Fnc1Mode.Industry)
			{
				if (valid)
				{
                    valid = QRCodeEncoder.IsApplicationIndicatorValid(
                        this.ApplicationIndicator);
				}
			}
			// The ECI range is checked in every FNC1 mode, but short-circuiting skips it once an
			// earlier check has failed.
			return valid &&
                QRCodeEncoder.IsEciInRange(this.EciNumber);
		}

        /// <summary>
        /// Main method for drawing the barcode.
        /// </summary>
        protected override void DrawBarcode()
        {
            if (Encoder == null)
                return;

            // The four leading rows and columns must exist before the matrix is laid out, because
            // TransformBitsIntoBars offsets every cell by 4 in both directions.
            this.AddVerticalQuietZone(4);
            this.AddHorizontalQuietZone(4);
            try
            {
                // The matrix is indexed [column][row] and is treated as square.
                int[][] bits = Encoder.EncodeData();
                this.TransformBitsIntoBars(bits);
            }
            catch (ArgumentException ex)
            {
                // An ArgumentException from encoding is reported, the partly built grid is
                // cleared, and the trailing quiet zones are not added.
                this.ErrorMessage(ex);
                this.ClearBarcodeGrid();
                return;
            }
            // Added after the matrix so that these four columns and rows land on the right and
            // bottom.
            this.AddHorizontalQuietZone(4);
            this.AddVerticalQuietZone(4);
        }


        /// <summary>
        /// Gets the default size of the try barcode.
        /// </summary>
        /// <param name="aspectRatio">The aspect ratio.</param>
        /// <returns>Size.</returns>
		protected internal override Size CalculateDefaultSize(double aspectRatio)
		{
			// Invalid data falls back to the base size instead of measuring the grid.
			if (!this.IsValid)
				return base.CalculateDefaultSize(aspectRatio);

			// A 21-module matrix gives 29 columns (21 plus 4 on each side), so the width is 29
			// times XDimension in pixels, floored below to whole pixels.
			double width = this.BarcodeGrid.ColumnsDefinition.Count *
				this.MeasureHelper.GetXPixels(this.XDimension);
			// The height also uses XDimension, so each module measures the same in both
			// directions.
			double height = this.BarcodeGrid.RowsDefinition.Count *
				this.MeasureHelper.GetYPixels(this.XDimension);

			return new Size(
				System.Math.Floor(width),
				System.Math.Floor(height));
		}

        /// <summary>
        /// Calculate the aspect ratio.
        /// </summary>
        /// <returns>The aspect ratio.</returns>
		protected internal override double CalculateAspectRatio()
		{
			// QR symbols are square, so width and height scale 1:1.
			return 1;
		}

        #endregion ABSTRACT METHODS

        #region PRIVATE METHODS

        private void TransformBitsIntoBars(int[][] bitStream)
        {
            // Builds the grid for a square module matrix. bitStream.Length gives both the row and
            // column count, so each inner array needs at least that many entries. The flag adds
            // the columns once, during the first row pass. An empty matrix adds no rows or
            // columns.
            bool afterTop = false;
            for (int i = 0; i < bitStream.Length; i++)
            {
                this.AddRow(1, System.Windows.GridUnitType.Star);
                if (afterTop == false)
                {
                    for (int j = 0; j < bitStream.Length; j++)
                    {
                        this.AddColumns(1);
                    }
                    afterTop = true;
                }
            }
            for (int i = 0; i < bitStream.Length; i++)
            {
                for (int j = 0; j < bitStream.Length; j++)
                {
                    // Any nonzero value is a dark module. The first index is the column, so
                    // bitStream[2][5] = 1 fills column 6, row 9 after the quiet-zone offset.
                    if (bitStream[j][i] != 0)
                    {
                        this.FillCell(j + 4, 1, i + 4, 1, true);
                    }
                }
            }
        }

		#endregion 

        #region OVERRIDDEN METHODS
        /// <summary>
		/// Method that provides fake data to use when rendered in design time.
        /// </summary>
		/// <returns>Data</returns>
		protected override string GetDesignTimeFakeData()
		{
			// The sample text fits the selected mode: digits only for Numeric, and uppercase for
			// Alphanumeric, whose QR character set has no lowercase letters. Byte, Kanji and
			// Undefined get a lowercase URL.
			switch (this.EncodingMode)
			{
				case Barcodes.EncodingMode.Numeric: return "01234567";
				case Barcodes.EncodingMode.Alphanumeric: return "HTTP://BARCODE.EXAMPLE";
				default: return "http://barcode.example";
			}
		}

		#endregion OVERRIDDEN METHODS

		#region PROPERTIES

		#region ErrorCorrection

		/// <summary>
		/// Dependency property registration for ErrorCorrectionLevel.
		/// </summary>
		public static readonly DependencyProperty ErrorCorrectionLevelProperty =
			DependencyProperty.Register("ErrorCorrectionLevel",
			typeof(QRCodeErrorCorrectionLevel), typeof(XamQRCodeBarcode),
			new PropertyMetadata(QRCodeErrorCorrectionLevel.Medium, OnErrorCorrectionLevelChanged));

		/// <summary>
		/// Gets or sets the level of error correction to apply when employing a robust (high-reliability) printing or display technology.
		/// </summary>
		[WidgetDefaultString("medium")]
		public QRCodeErrorCorrectionLevel ErrorCorrectionLevel
		{
			get
			{
				return (QRCodeErrorCorrectionLevel)this.GetValue(ErrorCorrectionLevelProperty);
			}

			set
			{
				this.SetValue(ErrorCorrectionLevelProperty, value);
			}
		}

		/// <summary>
		/// Static dependency-property callback that forwards the old and new values to the instance
		/// handler.
		/// </summary>
		private static void OnErrorCorrectionLevelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamQRCodeBarcode)d).OnErrorCorrectionLevelChanged((QRCodeErrorCorrectionLevel)e.OldValue, (QRCodeErrorCorrectionLevel)e.NewValue);
		}

		private void OnErrorCorrectionLevelChanged(QRCodeErrorCorrectionLevel oldValue, QRCodeErrorCorrectionLevel newValue)
		{
            // A change of level asks the view for a new arrange; the level's length limit is
            // enforced in ValidateData.
            this.View.ScheduleArrange();
		}

		#endregion

		#region SizeVersion

		/// <summary>
		/// Dependency property registration for SizeVersion.
		/// </summary>
		public static readonly DependencyProperty SizeVersionProperty =
			DependencyProperty.Register("SizeVersion",
			typeof(SizeVersion), typeof(XamQRCodeBarcode),
			new PropertyMetadata(Controls.Barcodes.SizeVersion.Undefined, OnSizeVersionChanged));

		/// <summary>
		/// Determines the number of version that the QR code symbol will contain.
		/// </summary>
		[WidgetDefaultString("undefined")]
		public SizeVersion SizeVersion
		{
			get
			{
				return (SizeVersion)this.GetValue(SizeVersionProperty);
			}

			set
			{
				this.SetValue(SizeVersionProperty, value);
			}
		}

		private static void OnSizeVersionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamQRCodeBarcode)d).OnSizeVersionChanged((SizeVersion)e.OldValue, (SizeVersion)e.NewValue);
		}

		private void OnSizeVersionChanged(SizeVersion oldValue, SizeVersion newValue)
		{
            this.View.ScheduleArrange();
		}
		#endregion

		#region EncodingMode

		/// <summary>
		/// Dependency property registration for EncodingMode.
		/// </summary>
		public static readonly DependencyProperty EncodingModeProperty =
			DependencyProperty.Register("EncodingMode",
			typeof(EncodingMode), typeof(XamQRCodeBarcode),
			new PropertyMetadata(Controls.Barcodes.EncodingMode.Undefined, OnEncodingModeChanged));

		/// <summary>
		/// Determines the mode to apply while composing the bar code symbol.
		/// </summary>
		[WidgetDefaultString("byte")]
		public EncodingMode EncodingMode
		{
			get
			{
				return (EncodingMode)this.GetValue(EncodingModeProperty);
			}

			set
			{
				this.SetValue(EncodingModeProperty, value);
			}
		}

		private static void OnEncodingModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamQRCodeBarcode)d).OnEncodingModeChanged((EncodingMode)e.OldValue, (EncodingMode)e.NewValue);
		}

		/// <summary>
		/// The mode also selects the MaxDataLength row used by ValidateData and the sample returned
		/// by GetDesignTimeFakeData.
		/// </summary>
		private void OnEncodingModeChanged(EncodingMode oldValue, EncodingMode newValue)
		{
            this.View.ScheduleArrange();
		}

		#endregion

		#region EciNumber

		/// <summary>
		/// Dependency property registration for EciNumber.
		/// </summary>
		public static readonly DependencyProperty EciNumberProperty =
			DependencyProperty.Register("EciNumber",
			typeof(int), typeof(XamQRCodeBarcode),
			new PropertyMetadata(3, OnEciNumberChanged));

		/// <summary>
		/// Gets or sets the ECI (Extended Channel Interpretation) number.
		/// </summary>
		[WidgetDefaultNumber(26)]
		public int EciNumber
		{
			get
			{
				return (int)this.GetValue(EciNumberProperty);
			}

			set
			{
				this.SetValue(EciNumberProperty, value);
			}
		}

		private static void OnEciNumberChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamQRCodeBarcode)d).OnEciNumberChanged((int)e.OldValue, (int)e.NewValue);
		}

		private void OnEciNumberChanged(int oldValue, int newValue)
		{
            if (newValue != oldValue)
            {
                // The new value is already stored when this runs, so an out-of-range number stays
                // set. It is reported here and fails ValidateParameters later, and no arrange is
                // scheduled for it.
                if (!QRCodeEncoder.IsEciInRange(newValue))
                {
                    // The message template takes the property name in {0} and the lower and upper
                    // bounds of the allowed range in {1} and {2}.
                    string error = SR.GetString("InvalidPropertyValue")
                        .Replace("{0}", "EciNumber")
                        .Replace("{1}", (-1).ToString().PadLeft(6, '0'))
                        .Replace("{2}", 999999.ToString());
                    GridBarcodeView.ErrorMessage(error);
                    return;
	            }
		        else
		        {
                    this.View.ScheduleArrange();
		        }
		    }
		}
		#endregion

		#region EciHeaderDisplayMode

		/// <summary>
		/// Dependency property registration for EciHeaderDisplayMode.
		/// </summary>
		public static readonly DependencyProperty EciHeaderDisplayModeProperty =
			DependencyProperty.Register("EciHeaderDisplayMode",
			typeof(HeaderDisplayMode), typeof(XamQRCodeBarcode),
			new PropertyMetadata(HeaderDisplayMode.Hide, OnEciHeaderDisplayModeChanged));

		/// <summary>
		/// Determines the ECI (Extended Channel Interpretation) header display mode to include.
		/// </summary>
		[WidgetDefaultString("hide")]
		public HeaderDisplayMode EciHeaderDisplayMode
		{
			get
			{
                return (HeaderDisplayMode)this.GetValue(EciHeaderDisplayModeProperty);
			}

			set
			{
                this.SetValue(EciHeaderDisplayModeProperty, value);
			}
		}

		private static void OnEciHeaderDisplayModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamQRCodeBarcode)d).OnEciHeaderDisplayModeChanged((HeaderDisplayMode)e.OldValue, (HeaderDisplayMode)e.NewValue);
		}

		private void OnEciHeaderDisplayModeChanged(HeaderDisplayMode oldValue, HeaderDisplayMode newValue)
		{
			// Equal old and new values skip the arrange.
			if (newValue != oldValue)
			{
                this.View.ScheduleArrange();
			}
		}

		#endregion

		#region Fnc1Mode

		/// <summary>
		/// Dependency property registration for Fnc1Mode.
		/// </summary>
		public static readonly DependencyProperty Fnc1ModeProperty =
			DependencyProperty.Register("Fnc1Mode",
			typeof(Fnc1Mode), typeof(XamQRCodeBarcode),
			new PropertyMetadata(Controls.Barcodes.Fnc1Mode.None, OnFnc1ModeChanged));

		/// <summary>
		/// Gets or sets a value indicating whether to perform FNC1 encoding.
		/// </summary>
		[WidgetDefaultString("none")]
		public Fnc1Mode Fnc1Mode
		{
			get
			{
                return (Fnc1Mode)this.GetValue(Fnc1ModeProperty);
			}

			set
			{
                this.SetValue(Fnc1ModeProperty, value);
			}
		}

		private static void OnFnc1ModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamQRCodeBarcode)d).OnFnc1ModeChanged((Fnc1Mode)e.OldValue, (Fnc1Mode)e.NewValue);
		}

		private void OnFnc1ModeChanged(Fnc1Mode oldValue, Fnc1Mode newValue)
		{
            // Switching to Industry makes ValidateParameters also check ApplicationIndicator.
            this.View.ScheduleArrange();
		}

		#endregion

		#region ApplicationIndicator

		/// <summary>
		/// Dependency property registration for ApplicationIndicator.
		/// </summary>
		public static readonly DependencyProperty ApplicationIndicatorProperty =
			DependencyProperty.Register("ApplicationIndicator",
			typeof(string), typeof(XamQRCodeBarcode),
			new PropertyMetadata(string.Empty, OnApplicationIndicatorChanged));

		/// <summary>
		/// Gets or sets the Application Indicator.
		/// </summary>
		public string ApplicationIndicator
		{
			get
			{
                return (string)this.GetValue(ApplicationIndicatorProperty);
			}

			set
			{
                this.SetValue(ApplicationIndicatorProperty, value);
			}
		}

		private static void OnApplicationIndicatorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamQRCodeBarcode)d).OnApplicationIndicatorChanged((string)e.OldValue, (string)e.NewValue);
		}

		private void OnApplicationIndicatorChanged(string oldValue, string newValue)
		{
			// The error is raised only when the value is non-empty and also fails validation;
			// a null or empty value always schedules a re-arrange.
			if (!string.IsNullOrEmpty(newValue) &&
                !QRCodeEncoder.IsApplicationIndicatorValid(newValue))
			{
                // The allowed-value text is split across the two bound placeholders, so the
                // message describes letters and the two-digit values 00 to 99.
                string error = SR.GetString("InvalidPropertyValue")
                    .Replace("{0}", "ApplicationIndicator")
                    .Replace("{1}", "{a-z, A-Z, 00")
                    .Replace("{2}", "99}");
                // As with EciNumber, the rejected value stays stored. An empty value skips this
                // check but is still validated by ValidateParameters in Industry mode.
                GridBarcodeView.ErrorMessage(error);
                return;
			}
            this.View.ScheduleArrange();
		}


        #endregion 
        #endregion  
	}
}
