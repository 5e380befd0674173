using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// The element that shows a <see cref="ListItem"/> of a <see cref="XamList"/>.
    /// </summary>
    public class ListItemControl : ContentControl, INotifyArrangeRaised
    {
        private bool _arrangeRaised;

        /// <summary>
        /// Creates a new instance of the <see cref="ListItemControl"/> class.
        /// </summary>
        public ListItemControl()
        {
            this.DefaultStyleKey = typeof(ListItemControl);
        }

        /// <summary>
        /// Gets the row the element shows at present.
        /// </summary>
        public ListItem Item { get; internal set; }

        /// <summary>
        /// Gets/sets whether the next tap on the element is ignored, because a command has
        /// already acted on it.
        /// </summary>
        internal bool SupressNextTap { get; set; }

        /// <summary>
        /// Notes that the element was arranged.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            this._arrangeRaised = true;
            return base.ArrangeOverride(finalSize);
        }

        bool INotifyArrangeRaised.ArrangeRaised
        {
            get { return this._arrangeRaised; }
            set { this._arrangeRaised = value; }
        }
    }
}
