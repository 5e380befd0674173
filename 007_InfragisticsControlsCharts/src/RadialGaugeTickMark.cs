/*
 * Declares the radial gauge tick mark, which only sets its default style key to its own type.
 */
using System.Windows.Controls;
using System.Windows;

namespace Infragistics.Controls.Charts
{
    public class RadialGaugeTickMark : TickMark
    {
        public RadialGaugeTickMark()
        {
            this.DefaultStyleKey = typeof(RadialGaugeTickMark);
        }
    }
}
