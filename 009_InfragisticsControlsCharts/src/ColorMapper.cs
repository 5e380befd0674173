using System;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Maps values to solid brushes whose colour runs from <see cref="From"/> to <see cref="To"/>.
    /// </summary>
    public class ColorMapper : RangeMapper
    {
        public static readonly DependencyProperty FromProperty = DependencyProperty.Register("From",
            typeof(Color), typeof(ColorMapper), new PropertyMetadata(Colors.White, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the colour of the smallest value.
        /// </summary>
        public Color From
        {
            get { return (Color)this.GetValue(FromProperty); }
            set { this.SetValue(FromProperty, value); }
        }

        public static readonly DependencyProperty ToProperty = DependencyProperty.Register("To",
            typeof(Color), typeof(ColorMapper), new PropertyMetadata(Colors.Black, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the colour of the largest value.
        /// </summary>
        public Color To
        {
            get { return (Color)this.GetValue(ToProperty); }
            set { this.SetValue(ToProperty, value); }
        }

        internal override object GetMappedValue(double ratio)
        {
            return new SolidColorBrush(Interpolate(this.From, this.To, ratio));
        }

        internal static Color Interpolate(Color from, Color to, double ratio)
        {
            return Color.FromArgb(
                (byte)Math.Round(from.A + (to.A - from.A) * ratio),
                (byte)Math.Round(from.R + (to.R - from.R) * ratio),
                (byte)Math.Round(from.G + (to.G - from.G) * ratio),
                (byte)Math.Round(from.B + (to.B - from.B) * ratio));
        }
    }
}
