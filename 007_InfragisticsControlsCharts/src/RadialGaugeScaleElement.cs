using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Represents an element of the <see cref="RadialGauge"/> scaled on a <see cref="RadialGaugeScale"/>.
    /// </summary>
    public abstract class RadialGaugeScaleElement : System.Windows.Controls.Control, IHaveZIndex
    {
        #region Properties

        #region ZIndex
        /// <summary>
        /// Identifies the <see cref="ZIndex"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ZIndexProperty = DependencyProperty.Register("ZIndex", typeof(int), typeof(RadialGaugeScaleElement), new PropertyMetadata(0, HandlePropertyChanged));
        /// <summary>
        /// Has no body, so changing ZIndex triggers no redraw from this class.
        /// </summary>
        private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// Gets or sets the order of this <see cref="RadialGaugeScaleElement"/>. Larger values are placed on top of lower values.
        /// </summary>
        /// <value></value>
        public int ZIndex
        {
            get { return (int)GetValue(ZIndexProperty); }
            set { SetValue(ZIndexProperty, value); }
        }
        #endregion // ZIndex

        #region Scale
        /// <summary>
        /// The <see cref="RadialGaugeScale"/> containing the <see cref="RadialGaugeScaleElement"/>.
        /// </summary>
        protected internal virtual RadialGaugeScale Scale
        {
            // Only this assembly can set the scale, so callers outside it cannot attach an element
            // to a scale; derived classes can still override the getter.
            get;
            internal set;
        }
        #endregion

        #endregion // Properties
    }
}
