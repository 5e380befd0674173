using System.Windows;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Maps values to numbers from <see cref="From"/> to <see cref="To"/>, e.g. for FontSize or Opacity.
    /// </summary>
    public class DoubleMapper : RangeMapper
    {
        public static readonly DependencyProperty FromProperty = DependencyProperty.Register("From",
            typeof(double), typeof(DoubleMapper), new PropertyMetadata(0.0, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the number for the smallest value.
        /// </summary>
        public double From
        {
            get { return (double)this.GetValue(FromProperty); }
            set { this.SetValue(FromProperty, value); }
        }

        public static readonly DependencyProperty ToProperty = DependencyProperty.Register("To",
            typeof(double), typeof(DoubleMapper), new PropertyMetadata(1.0, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the number for the largest value.
        /// </summary>
        public double To
        {
            get { return (double)this.GetValue(ToProperty); }
            set { this.SetValue(ToProperty, value); }
        }

        internal override object GetMappedValue(double ratio)
        {
            return this.From + (this.To - this.From) * ratio;
        }
    }
}
