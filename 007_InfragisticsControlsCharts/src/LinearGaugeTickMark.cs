namespace Infragistics.Controls.Charts
{
    using System.Windows;


    /// <summary>
    /// Represents a tick mark on a <see cref="XamLinearGauge"/> control's scale.
    /// </summary>
    public class LinearGaugeTickMark : TickMark
    {
        
        double _Value;
        /// <summary>
        /// Creates a new instance of <see cref="LinearGaugeTickMark"/>.
        /// </summary>
        public LinearGaugeTickMark()
        {
            // This sets the style key to this type, so the tick mark picks up the style defined
            // for LinearGaugeTickMark rather than the one for TickMark.
            this.DefaultStyleKey = typeof(LinearGaugeTickMark);
        }
        /// <summary>
        /// Gets or sets the value of the tick mark.
        /// </summary>
        internal double Value
        {
            get 
            { 
                return _Value; 
            } 
            set 
            { 
                _Value = value; 
            } 
        }
    }
}
