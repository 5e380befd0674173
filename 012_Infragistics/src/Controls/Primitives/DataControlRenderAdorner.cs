using System.Windows;

namespace Infragistics.Controls.Primitives
{
    /// <summary>
    /// Adds to the rows of a <see cref="DataControlPanel{T}"/>: it reserves space before and after
    /// each row and lays out its own extras there.
    /// </summary>
    public abstract class DataControlRenderAdorner<T> where T : DataItem
    {
        /// <summary>
        /// Gets the control whose panel the adorner adds to.
        /// </summary>
        public DataControlBase<T> DataControl { get; private set; }

        /// <summary>
        /// Ties the adorner to the panel's owner.
        /// </summary>
        protected internal virtual void RegisterItemsPanel(DataControlPanel<T> panel)
        {
            this.DataControl = panel.Owner;
        }

        /// <summary>
        /// Unties the adorner from its panel's owner.
        /// </summary>
        protected internal virtual void UnregisterItemsPanel()
        {
            this.DataControl = null;
        }

        /// <summary>Called when the panel drops all its rows.</summary>
        protected internal abstract void Reset();

        /// <summary>Called before the rows are measured.</summary>
        protected internal abstract void Initialize();

        /// <summary>Called before the rows are arranged.</summary>
        protected internal abstract void InitializeArrange();

        /// <summary>Returns the height reserved before the row.</summary>
        protected internal abstract double MeasureBeforeItem(T item);

        /// <summary>Returns the height reserved after the row.</summary>
        protected internal abstract double MeasureAfterItem(T item);

        /// <summary>Lays out what goes before the row at top; returns the height used.</summary>
        protected internal abstract double ArrangeBeforeItem(T item, double top, Size finalSize);

        /// <summary>Lays out what goes after the row at top; returns the height used.</summary>
        protected internal abstract double ArrangeAfterItem(T item, double top, Size finalSize);

        /// <summary>Measures the adorner's own extras after the rows.</summary>
        protected internal abstract void Measure(Size availableSize);

        /// <summary>Arranges the adorner's own extras after the rows.</summary>
        protected internal abstract void ArrangeAdornments(Size finalSize, double offset);
    }
}
