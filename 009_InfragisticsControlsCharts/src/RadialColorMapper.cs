using System.Windows;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Maps values to radial brushes: the centre takes the colour between <see cref="From"/> and
    /// <see cref="To"/> that the value maps to, and the edge stays <see cref="From"/>.
    /// </summary>
    public class RadialColorMapper : RangeMapper
    {
        public static readonly DependencyProperty FromProperty = DependencyProperty.Register("From",
            typeof(Color), typeof(RadialColorMapper), new PropertyMetadata(Colors.White, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the colour of the smallest value, and of every brush's edge.
        /// </summary>
        public Color From
        {
            get { return (Color)this.GetValue(FromProperty); }
            set { this.SetValue(FromProperty, value); }
        }

        public static readonly DependencyProperty ToProperty = DependencyProperty.Register("To",
            typeof(Color), typeof(RadialColorMapper), new PropertyMetadata(Colors.Black, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets the centre colour of the largest value.
        /// </summary>
        public Color To
        {
            get { return (Color)this.GetValue(ToProperty); }
            set { this.SetValue(ToProperty, value); }
        }

        internal override object GetMappedValue(double ratio)
        {
            RadialGradientBrush brush = new RadialGradientBrush();
            brush.GradientStops.Add(new GradientStop { Color = ColorMapper.Interpolate(this.From, this.To, ratio), Offset = 0 });
            brush.GradientStops.Add(new GradientStop { Color = this.From, Offset = 1 });
            return brush;
        }
    }
}
