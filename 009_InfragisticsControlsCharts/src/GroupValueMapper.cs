using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Maps the children of each node as a group: the children are ordered by their value
    /// (<see cref="Order"/>) and the i-th child gets GroupValues[i] on its target property.
    /// </summary>
    public class GroupValueMapper : ValueMapper
    {
        private readonly List<object> _groupValues = new List<object>();

        /// <summary>
        /// Gets the values set on the groups, first group first.
        /// </summary>
        public List<object> GroupValues
        {
            get { return this._groupValues; }
        }

        public static readonly DependencyProperty OrderProperty = DependencyProperty.Register("Order",
            typeof(ListSortDirection), typeof(GroupValueMapper), new PropertyMetadata(ListSortDirection.Descending, OnMapperPropertyChanged));

        /// <summary>
        /// Gets or sets whether the first group holds the largest values (Descending) or the smallest.
        /// </summary>
        public ListSortDirection Order
        {
            get { return (ListSortDirection)this.GetValue(OrderProperty); }
            set { this.SetValue(OrderProperty, value); }
        }

        /// <summary>
        /// A group depends on all siblings, so the children's earlier group values are reset and the
        /// children shown as elements are ranked again.
        /// </summary>
        internal override void MapChildren(TreemapNode node)
        {
            TreemapNodeInfo info = node.NodeInfo;
            if (info.IsMapperAppliedToChildren(this))
            {
                foreach (TreemapNodeInfo child in info.Children)
                {
                    child.ClearMappingInfos(this);
                }
            }

            List<TreemapNodeInfo> ranked = new List<TreemapNodeInfo>();
            foreach (TreemapNodeInfo child in info.Children)
            {
                if (child.Node != null && this.AppliesTo(child.DataContext)
                    && !double.IsNaN(this.GetDoubleValue(child.DataContext)))
                {
                    ranked.Add(child);
                }
            }
            TreemapNodeComparer comparer = new TreemapNodeComparer(this);
            ranked.Sort(comparer.CompareValue);
            if (this.Order == ListSortDirection.Ascending)
            {
                ranked.Reverse();
            }

            for (int i = 0; i < ranked.Count && i < this.GroupValues.Count; i++)
            {
                this.SetMappedValue(ranked[i].Node, this.GroupValues[i]);
            }
        }
    }
}
