using System.Windows.Controls;
using System.Windows.Data;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// A row of a <see cref="XamList"/>: one data object, shown by a <see cref="ListItemControl"/>
    /// while the row is in view.
    /// </summary>
    public class ListItem : DataItem<ListItemControl>
    {
        /// <summary>
        /// Creates a row for the data object at the index, owned by the list.
        /// </summary>
        public ListItem(object data, int index, XamList owner)
            : base(data, index)
        {
            this.Owner = owner;
        }

        /// <summary>
        /// Gets the <see cref="XamList"/> the row belongs to.
        /// </summary>
        public XamList Owner { get; private set; }

        /// <summary>
        /// Creates the element that shows a row.
        /// </summary>
        protected override ListItemControl CreateInstanceOfRecyclingElement()
        {
            return new ListItemControl();
        }

        /// <summary>
        /// The element takes this row's data: its DataContext is the data object and its content
        /// is bound to the list's DisplayMemberPath (the object itself when none is set).
        /// </summary>
        protected override void OnElementAttached(ListItemControl element)
        {
            element.Item = this;
            element.DataContext = this.Data;
            element.ContentTemplate = this.Owner.ItemsTemplate;
            element.SetBinding(ContentControl.ContentProperty, new Binding(this.Owner.DisplayMemberPath ?? string.Empty));
        }

        /// <summary>
        /// The released element no longer stands for this row.
        /// </summary>
        protected override void OnElementReleased(ListItemControl element)
        {
            element.Item = null;
        }
    }
}
