using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Maps values to radial brushes: the centre takes the colour between <see cref="ColorMapper.From"/>
    /// and <see cref="ColorMapper.To"/> that the value maps to, and the edge stays From.
    /// </summary>
    public class RadialColorMapper : ColorMapper
    {
        internal override object GetMappedValue(double ratio)
        {
            RadialGradientBrush brush = new RadialGradientBrush();
            brush.GradientStops.Add(new GradientStop { Color = Interpolate(this.From, this.To, ratio), Offset = 0 });
            brush.GradientStops.Add(new GradientStop { Color = this.From, Offset = 1 });
            return brush;
        }
    }
}
