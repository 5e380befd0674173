namespace Infragistics.Controls.Charts
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// Base class of the digits of a <see cref="XamSegmentedDisplay"/>: paints each segment shape
    /// found in the template lit or unlit, as the program of its character says.
    /// </summary>
    [TemplatePart(Name = SegmentedDigit.SEGMENTEDDIGIT_elementDecimalName, Type = typeof(Shape))]
    [TemplatePart(Name = SegmentedDigit.SEGMENTEDDIGIT_elementColonName, Type = typeof(Shape))]
    public abstract class SegmentedDigit : Control
    {
        private const string SEGMENTEDDIGIT_elementDecimalName = "decimal";
        private const string SEGMENTEDDIGIT_elementColonName = "colon";

        private Shape _elementDecimal;
        private Shape _elementColon;

        #region Value
        /// <summary>
        /// Identifies the <see cref="Value"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
            typeof(char), typeof(SegmentedDigit), new PropertyMetadata(' ', OnSegmentPropertyChanged));

        /// <summary>
        /// Gets or sets the character the digit shows.
        /// </summary>
        public char Value
        {
            get
            {
                return (char)this.GetValue(ValueProperty);
            }
            set
            {
                this.SetValue(ValueProperty, value);
            }
        }
        #endregion // Value

        #region TrailingDecimal
        /// <summary>
        /// Identifies the <see cref="TrailingDecimal"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TrailingDecimalProperty = DependencyProperty.Register("TrailingDecimal",
            typeof(bool), typeof(SegmentedDigit), new PropertyMetadata(false, OnSegmentPropertyChanged));

        /// <summary>
        /// Gets or sets whether the decimal point after the digit is lit.
        /// </summary>
        public bool TrailingDecimal
        {
            get
            {
                return (bool)this.GetValue(TrailingDecimalProperty);
            }
            set
            {
                this.SetValue(TrailingDecimalProperty, value);
            }
        }
        #endregion // TrailingDecimal

        #region TrailingColon
        /// <summary>
        /// Identifies the <see cref="TrailingColon"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TrailingColonProperty = DependencyProperty.Register("TrailingColon",
            typeof(bool), typeof(SegmentedDigit), new PropertyMetadata(false, OnSegmentPropertyChanged));

        /// <summary>
        /// Gets or sets whether the colon after the digit is lit.
        /// </summary>
        public bool TrailingColon
        {
            get
            {
                return (bool)this.GetValue(TrailingColonProperty);
            }
            set
            {
                this.SetValue(TrailingColonProperty, value);
            }
        }
        #endregion // TrailingColon

        #region TextForeground
        /// <summary>
        /// Identifies the <see cref="TextForeground"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextForegroundProperty = DependencyProperty.Register("TextForeground",
            typeof(Brush), typeof(SegmentedDigit), new PropertyMetadata(null, OnSegmentPropertyChanged));

        /// <summary>
        /// Gets or sets the brush of the lit segments.
        /// </summary>
        public Brush TextForeground
        {
            get
            {
                return (Brush)this.GetValue(TextForegroundProperty);
            }
            set
            {
                this.SetValue(TextForegroundProperty, value);
            }
        }
        #endregion // TextForeground

        #region TextForegroundUnlit
        /// <summary>
        /// Identifies the <see cref="TextForegroundUnlit"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextForegroundUnlitProperty = DependencyProperty.Register("TextForegroundUnlit",
            typeof(Brush), typeof(SegmentedDigit), new PropertyMetadata(null, OnSegmentPropertyChanged));

        /// <summary>
        /// Gets or sets the brush of the unlit segments.
        /// </summary>
        public Brush TextForegroundUnlit
        {
            get
            {
                return (Brush)this.GetValue(TextForegroundUnlitProperty);
            }
            set
            {
                this.SetValue(TextForegroundUnlitProperty, value);
            }
        }
        #endregion // TextForegroundUnlit

        private static void OnSegmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SegmentedDigit)d).UpdateElements();
        }

        /// <summary>
        /// Gets or sets the shape of the Top segment; null when the template has none.
        /// </summary>
        protected Shape ElementTop { get; set; }

        /// <summary>
        /// Gets or sets the shape of the Middle segment; null when the template has none.
        /// </summary>
        protected Shape ElementMiddle { get; set; }

        /// <summary>
        /// Gets or sets the shape of the Bottom segment; null when the template has none.
        /// </summary>
        protected Shape ElementBottom { get; set; }

        /// <summary>
        /// Gets or sets the shape of the LeftTop segment; null when the template has none.
        /// </summary>
        protected Shape ElementLeftTop { get; set; }

        /// <summary>
        /// Gets or sets the shape of the LeftBottom segment; null when the template has none.
        /// </summary>
        protected Shape ElementLeftBottom { get; set; }

        /// <summary>
        /// Gets or sets the shape of the RightTop segment; null when the template has none.
        /// </summary>
        protected Shape ElementRightTop { get; set; }

        /// <summary>
        /// Gets or sets the shape of the RightBottom segment; null when the template has none.
        /// </summary>
        protected Shape ElementRightBottom { get; set; }

        /// <summary>
        /// Gets or sets the shape of the LeftTopDiagonal segment; null when the template has none.
        /// </summary>
        protected Shape ElementLeftTopDiagonal { get; set; }

        /// <summary>
        /// Gets or sets the shape of the CenterTop segment; null when the template has none.
        /// </summary>
        protected Shape ElementCenterTop { get; set; }

        /// <summary>
        /// Gets or sets the shape of the RightTopDiagonal segment; null when the template has none.
        /// </summary>
        protected Shape ElementRightTopDiagonal { get; set; }

        /// <summary>
        /// Gets or sets the shape of the LeftBottomDiagonal segment; null when the template has none.
        /// </summary>
        protected Shape ElementLeftBottomDiagonal { get; set; }

        /// <summary>
        /// Gets or sets the shape of the CenterBottom segment; null when the template has none.
        /// </summary>
        protected Shape ElementCenterBottom { get; set; }

        /// <summary>
        /// Gets or sets the shape of the RightBottomDiagonal segment; null when the template has none.
        /// </summary>
        protected Shape ElementRightBottomDiagonal { get; set; }

        /// <summary>
        /// Gets or sets the shape of the CenterLeft segment; null when the template has none.
        /// </summary>
        protected Shape ElementCenterLeft { get; set; }

        /// <summary>
        /// Gets or sets the shape of the CenterRight segment; null when the template has none.
        /// </summary>
        protected Shape ElementCenterRight { get; set; }

        /// <summary>
        /// Finds the decimal point and colon shapes; derived classes find their segments after this.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this._elementDecimal = this.GetTemplateChild(SEGMENTEDDIGIT_elementDecimalName) as Shape;
            this._elementColon = this.GetTemplateChild(SEGMENTEDDIGIT_elementColonName) as Shape;
        }

        /// <summary>
        /// Paints every segment shape with <see cref="TextForeground"/> when the program of
        /// <see cref="Value"/> lights it, else with <see cref="TextForegroundUnlit"/>.
        /// </summary>
        protected void UpdateElements()
        {
            SegmentProgram program = this.GetProgram(this.Value);
            this.Paint(this.ElementTop, (program & SegmentProgram.Top) != 0);
            this.Paint(this.ElementMiddle, (program & SegmentProgram.Middle) != 0);
            this.Paint(this.ElementBottom, (program & SegmentProgram.Bottom) != 0);
            this.Paint(this.ElementLeftTop, (program & SegmentProgram.LeftTop) != 0);
            this.Paint(this.ElementLeftBottom, (program & SegmentProgram.LeftBottom) != 0);
            this.Paint(this.ElementRightTop, (program & SegmentProgram.RightTop) != 0);
            this.Paint(this.ElementRightBottom, (program & SegmentProgram.RightBottom) != 0);
            this.Paint(this.ElementLeftTopDiagonal, (program & SegmentProgram.LeftTopDiagonal) != 0);
            this.Paint(this.ElementCenterTop, (program & SegmentProgram.CenterTop) != 0);
            this.Paint(this.ElementRightTopDiagonal, (program & SegmentProgram.RightTopDiagonal) != 0);
            this.Paint(this.ElementLeftBottomDiagonal, (program & SegmentProgram.LeftBottomDiagonal) != 0);
            this.Paint(this.ElementCenterBottom, (program & SegmentProgram.CenterBottom) != 0);
            this.Paint(this.ElementRightBottomDiagonal, (program & SegmentProgram.RightBottomDiagonal) != 0);
            this.Paint(this.ElementCenterLeft, (program & SegmentProgram.CenterLeft) != 0);
            this.Paint(this.ElementCenterRight, (program & SegmentProgram.CenterRight) != 0);
            this.Paint(this._elementDecimal, this.TrailingDecimal);
            this.Paint(this._elementColon, this.TrailingColon);
        }

        private void Paint(Shape element, bool lit)
        {
            if (element != null)
            {
                element.Fill = lit ? this.TextForeground : this.TextForegroundUnlit;
            }
        }

        /// <summary>
        /// Retrieves the <see cref="SegmentProgram"/> matching the value.
        /// </summary>
        /// <param name="value">Mapped value to segments.</param>
        /// <returns>The segment program for the segment.</returns>
        protected abstract SegmentProgram GetProgram(char value);
    }
}
