using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// The value mappers of a <see cref="XamTreemap"/>. Any change in the collection resets every
    /// mapping and applies the mappers again.
    /// </summary>
    public class ValueMapperCollection : ObservableCollection<ValueMapper>
    {
        /// <summary>
        /// The treemap the mappers apply to; null for a collection that only holds mappers.
        /// </summary>
        internal XamTreemap Treemap { get; set; }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (this.Treemap != null)
            {
                foreach (ValueMapper mapper in this)
                {
                    mapper.Treemap = this.Treemap;
                }
                this.Treemap.UpdateMappings(new List<ValueMapper>());
            }
            base.OnCollectionChanged(e);
        }

        /// <summary>
        /// Applies each mapper that has not yet been applied to the node.
        /// </summary>
        internal void SetMappers(TreemapNode node)
        {
            if (node.NodeInfo == null)
            {
                return;
            }
            foreach (ValueMapper mapper in this)
            {
                if (!node.NodeInfo.IsMapperApplied(mapper))
                {
                    mapper.MapNode(node);
                }
            }
        }

        /// <summary>
        /// Applies the mappers that map a node's children together.
        /// </summary>
        internal void SetGroupMappers(TreemapNode node)
        {
            foreach (ValueMapper mapper in this)
            {
                mapper.MapChildren(node);
            }
        }

        internal void ResetMappingValues()
        {
            foreach (ValueMapper mapper in this)
            {
                mapper.ResetMappingValues();
            }
        }

        internal void PrepareMappers(TreemapNodeInfo info)
        {
            foreach (ValueMapper mapper in this)
            {
                mapper.PrepareValue(info);
            }
        }
    }
}
