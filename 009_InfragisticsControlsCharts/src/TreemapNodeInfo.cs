/*
 * Holds the data model of one treemap node: its bound item, the area read through its binder, its
 * level, parent and children, its bounds and display mode, and the value-mapper records applied to
 * it. BuildNodeTree walks an items source breadth-first through a queue. It then aggregates areas,
 * prepares value mappers and recomputes the treemap's showing depth. When DataContext is set to an
 * enumerable item, or to one whose binder yields an items source, a FastItemsSource watches that
 * collection. Its change, insert, remove, replace and reset events patch the child list, after
 * which areas are re-aggregated, mappings reapplied and the root node rearranged. Child layout is
 * handed to one of three arrangers chosen by the treemap's layout type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Collections;
using System;

namespace Infragistics.Controls.Charts
{
    internal class TreemapNodeInfo
    {
        /// <summary>
        /// Bounds smaller than this in either dimension make a node TooSmall, which is checked
        /// before the treemap's own ItemMinSize.
        /// </summary>
        internal const int MinDisplaySize = 3;
        #region Private members

        private NodeBinder _nodeBinder;
        private double _area;
        /// <summary>
        /// Set by RetrieveValue when there is no binder or the value is NaN or 0; such a node later
        /// takes the sum of its children's positive areas.
        /// </summary>
        private bool _isAggregatedArea = false;
        private int _level;
        private List<MappingInfo> _mappingInfos;
        private object _dataContext;
        private TreemapNodeInfo _parent;
        private TreemapNodeDisplayMode _displayMode;
        private Rect _bounds;
        private TreemapNode _node;
        private XamTreemap _treemap;
        private List<TreemapNodeInfo> _children;
        /// <summary>
        /// Watches the collection behind DataContext and is replaced whenever DataContext is set to
        /// a new enumerable source.
        /// </summary>
        private FastItemsSource _fastItemsSource;

        #endregion Private members

        internal TreemapNodeInfo(XamTreemap treemap)
        {
            this._mappingInfos = new List<MappingInfo>();
            this._children = new List<TreemapNodeInfo>();
            this.Treemap = treemap;
        }

        #region Internal properties

        internal NodeBinder NodeBinder
        {
            get { return this._nodeBinder; }
            set { this._nodeBinder = value; }
        }

        internal FastItemsSource FastItemsSource
        {
            get { return this._fastItemsSource; }
            set { this._fastItemsSource = value; }
        }

        internal double Area
        {
            get { return this._area; }
            set { this._area = value; }
        }

        internal bool IsAggregatedArea
        {
            get { return this._isAggregatedArea; }
            private set { this._isAggregatedArea = value; }
        }

        internal int Level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        internal List<MappingInfo> MappingInfos
        {
            get { return this._mappingInfos; }
            set { this._mappingInfos = value; }
        }

        internal object DataContext
        {
            get { return this._dataContext; }
            // Assigning an item recomputes Area and rebinds collection tracking through
            // SetDataContext, so NodeBinder must already be set.
            set
            {
                this._dataContext = value;
                this.SetDataContext();
            }
        }

        internal TreemapNodeInfo Parent
        {
            get { return this._parent; }
            set { this._parent = value; }
        }

        internal TreemapNodeDisplayMode DisplayMode
        {
            get { return this._displayMode; }
            set { this._displayMode = value; }
        }

        internal Rect Bounds
        {
            get { return this._bounds; }
            set { this._bounds = value; }
        }

        internal TreemapNode Node
        {
            get
            {
                return this._node;
            }
            // Assigning a node resets and removes every mapping record, so mappers have to be
            // applied again to the new node.
            set
            {
                this._node = value;
                this.ClearMappingInfos();
            }
        }

        /// <summary>
        /// Walks up the parent chain, starting with this info, to the nearest info that has a
        /// visual node.
        /// </summary>
        internal TreemapNode LastParentNode
        {
            get
            {
                TreemapNodeInfo info = this;
                while (info.Node == null)
                {
                    info = info.Parent;
                }
                return info.Node;
            }
        }

        internal XamTreemap Treemap
        {
            get { return this._treemap; }
            set { this._treemap = value; }
        }

        internal List<TreemapNodeInfo> Children
        {
            get
            {
                return this._children;
            }
        }

        #endregion Internal properties

        #region Internal methods

        /// <summary>
        /// For example, with ItemMinSize 20, bounds of 2x40 give TooSmall, 15x40 give Image, and
        /// 25x40 give UIElement.
        /// </summary>
        internal void DetermineDisplayMode()
        {
            if (this.Bounds.Width < TreemapNodeInfo.MinDisplaySize
                || this.Bounds.Height < TreemapNodeInfo.MinDisplaySize)
            {
                this.DisplayMode = TreemapNodeDisplayMode.TooSmall;
                return;
            }

            if (this.Bounds.Width < this.Treemap.ItemMinSize
                    || this.Bounds.Height < this.Treemap.ItemMinSize)
            {
                this.DisplayMode = TreemapNodeDisplayMode.Image;
                return;
            }

            this.DisplayMode = TreemapNodeDisplayMode.UIElement;
        }

        internal void ArrangeChildren()
        {
            // An unlisted layout type leaves the children's bounds unchanged.
            switch (this.Treemap.LayoutType)
            {
                case LayoutType.SliceAndDice:
                    SliceAndDice.ArrangeTreemapNode(this.Treemap, this);
                    break;
                case LayoutType.Squarified:
                    Squarified.ArrangeTreemapNode(this.Treemap, this);
                    break;
                case LayoutType.Strip:
                    Stripped.ArrangeTreemapNode(this.Treemap, this);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Top-level items get this info as parent. Each dequeued item receives a binder chosen for
        /// that item and becomes a child only if it has an area or nested items. Its nested items
        /// are then queued with it as parent, so the tree fills level by level.
        /// </summary>
        internal void BuildNodeTree(IEnumerable itemsSource)
        {
            if (itemsSource == null)
            {
                return;
            }

            try
            {
                int totalCount = 0;
                Queue<QueueItem> q = new Queue<QueueItem>();
                int ind = 0;
                foreach (var item in itemsSource)
                {
                    q.Enqueue(new QueueItem() { Item = item, ItemIndex = ind, Parent = this });
                    ind++;
                }

                // The loop ends once the count passes 100000, so at most 100001 infos are added
                // per call and any items still queued are left out.
                while (q.Count > 0 && totalCount <= 100000)
                {
                    var item = q.Dequeue();

                    NodeBinder binder = this.Treemap.NodeBinders.GetNodeBinder(item.Item);

                    TreemapNodeInfo newItem = new TreemapNodeInfo(this.Treemap);
                    // The binder is assigned before DataContext because the DataContext setter
                    // reads the area through it.
                    newItem.NodeBinder = binder;
                    newItem.Level = item.Parent.Level + 1;
                    newItem.DataContext = item.Item;
                    newItem.Parent = item.Parent;

                    // RetrieveItemsSource falls back to the item itself, so an item that is itself
                    // enumerable is expanded even when its binder gives no items source.
                    var itemsSourceFromNode = this.RetrieveItemsSource(item.Item, binder) as IEnumerable;
                    // A NaN area means there is no binder or no value, so such an item is kept
                    // only if it has nested items.
                    if (!double.IsNaN(newItem.Area) || itemsSourceFromNode != null)
                    {
                        item.Parent.Children.Add(newItem);
                        totalCount++;

                        if (itemsSourceFromNode != null)
                        {
                            ind = 0;
                            foreach (var i in itemsSourceFromNode)
                            {
                                q.Enqueue(new QueueItem() { Item = i, ItemIndex = ind, Parent = newItem });
                                ind++;
                            }
                        }
                    }
                }
                // These steps run once, after the whole queue is drained: areas are aggregated
                // from this info, but value mappers are prepared from the treemap root. Any
                // exception during building is reported through the treemap instead of being
                // thrown.
                this.CalculateAggregatedAreas();
                this.Treemap.ValueMappers.ResetMappingValues();
                this.Treemap.RootNodeInfo.PrepareValueMappers();

                this.Treemap.CalculateActualShowingDepth();
            }
            catch (Exception ex)
            {
                this.Treemap.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the children from this info's own item, using its binder's items source or else
        /// the item itself.
        /// </summary>
        internal void BuildSubТree()
        {
            var itemsSourceFromNode = this.RetrieveItemsSource(this.DataContext) as IEnumerable;
            if (itemsSourceFromNode != null)
            {
                this.BuildNodeTree(itemsSourceFromNode);
            }
        }

        /// <summary>
        /// Mappers are prepared for the parent first and then depth-first over all descendants.
        /// </summary>
        internal void PrepareValueMappers()
        {
            this.Treemap.ValueMappers.PrepareMappers(this);
            if (this.Children.Count > 0)
            {
                foreach (var child in this.Children)
                {
                    child.PrepareValueMappers();
                }
            }
        }

        internal object RetrieveItemsSource(object item)
        {
            NodeBinder temp = this.NodeBinder;
            return this.RetrieveItemsSource(item, temp);
        }

        /// <summary>
        /// Returns the deepest Level reachable through UIElement nodes. A TooDeep node gives 0, any
        /// other node gives at least its own Level, and only a UIElement node looks at its
        /// children. For example, a UIElement node at level 1 with an Image child at level 2
        /// returns 2.
        /// </summary>
        internal int CalculateActualShowingDepth()
        {
            if (this.DisplayMode == TreemapNodeDisplayMode.TooDeep)
            {
                return 0;
            }
            int max = this.Level;

            if (this.DisplayMode == TreemapNodeDisplayMode.UIElement)
            {
                foreach (TreemapNodeInfo child in this.Children)
                {
                    int val = child.CalculateActualShowingDepth();
                    if (max < val)
                    {
                        max = val;
                    }
                }
            }

            return max;
        }

        /// <summary>
        /// Clears and rebuilds the subtree from itemsSource and stops with an error when no info in
        /// the whole treemap has a positive area. It then binds the visual node, empties its panel
        /// and image, and rearranges it. A null itemsSource only reports the error, leaving the
        /// children already cleared.
        /// </summary>
        internal void UpdateNode(TreemapNode node, object itemsSource)
        {
            this.ClearChildren();
            if (this.DataContext != null)
            {
                this.Area = this.RetrieveValue(this.DataContext);
            }
            else
            {
                this.Area = double.NaN;
            }

            if (itemsSource != null)
            {
                IEnumerable x = itemsSource as IEnumerable;
                if (x != null)
                {
                    this.BuildNodeTree(x);
                    if (!this.Treemap.RootNodeInfo.IsValid())
                    {
                        this.Treemap.ErrorMessage(SR.GetString("NoValidNodes"));
                        return;
                    }
                }
                // A non-enumerable itemsSource skips the rebuild but still reinitializes the
                // visual node.
                if (node != null)
                {
                    node.Init(this);
                    if (node.NodesPanel != null)
                    {
                        node.NodesPanel.Children.Clear();
                        node.Image = null;

                        node.ArrangeNode();
                        this.CalculateActualShowingDepth();
                    }
                }
            }
            else
            {
                this.Treemap.ErrorMessage(SR.GetString("NoValidNodes"));
            }
        }

        /// <summary>
        /// Looks for the modified binder among the direct children, by reference or by the runtime
        /// type name of a child's item, and then among the items of this info's own items source.
        /// On a match the subtree is rebuilt through UpdateNode; otherwise the search recurses into
        /// each child. A match at an aggregated non-root info returns false, and that false passes
        /// upward and stops the remaining siblings from being checked.
        /// </summary>
        internal bool UpdateBindings(NodeBinder modifiedBinder)
        {
            bool found = false;
            foreach (var child in this.Children)
            {
                if (child.NodeBinder == modifiedBinder)
                {
                    found = true;
                    break;
                }
                if (child.DataContext != null
                    && child.DataContext.GetType().Name == modifiedBinder.TargetTypeName)
                {
                    // A child whose item type matches the binder's target name is switched to the
                    // modified binder before the rebuild.
                    child.NodeBinder = modifiedBinder;
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                var itemsSourceFromNode = this.RetrieveItemsSource(this.DataContext) as IEnumerable;
                if (itemsSourceFromNode != null)
                {
                    foreach (var item in itemsSourceFromNode)
                    {
                        if (item.GetType().Name == modifiedBinder.TargetTypeName)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }

            if (found)
            {
                var itemsSourceFromNode = this.RetrieveItemsSource(this.DataContext) as IEnumerable;
                if (this.IsAggregatedArea
                    && this != this.Treemap.RootNodeInfo)
                {
                    return false;
                }
                this.UpdateNode(this.Node, itemsSourceFromNode);
            }
            else
            {
                foreach (var child in this.Children)
                {
                    if (!child.UpdateBindings(modifiedBinder))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Depth-first search that compares items by reference and returns the first match in
        /// pre-order, or null.
        /// </summary>
        internal TreemapNodeInfo FindNodeByDataContext(object dataContext)
        {
            if (this.DataContext == dataContext)
            {
                return this;
            }
            foreach (var child in this.Children)
            {
                var childInfo = child.FindNodeByDataContext(dataContext);
                if (childInfo != null)
                {
                    return childInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Node mappers are applied on the way down and group mappers on the way back up, so a
        /// parent's group mappers run after all its descendants have their own.
        /// </summary>
        internal void SetMappings()
        {
            if (this.Node != null)
            {
                this.Treemap.ValueMappers.SetMappers(this.Node);
            }

            foreach (var child in this.Children)
            {
                child.SetMappings();
            }
            if (this.Node != null)
            {
                this.Treemap.ValueMappers.SetGroupMappers(this.Node);

            }
        }

        /// <summary>
        /// An empty mapper list resets and removes every mapping record. Otherwise only the given
        /// mappers are reset on the visual node, from last to first, and infos without a node are
        /// skipped.
        /// </summary>
        internal void ResetMappings(bool recursive, List<ValueMapper> mappers)
        {
            if (mappers.Count > 0)
            {
                for (int i = mappers.Count - 1; i >= 0; i--)
                {
                    if (this.Node != null)
                    {
                        mappers[i].ResetValue(this.Node);
                    }
                }
            }
            else
            {
                this.ClearMappingInfos();
            }

            if (recursive)
            {
                foreach (var child in this.Children)
                {
                    child.ResetMappings(true, mappers);
                }
            }
        }

        /// <summary>
        /// True if this info or any descendant has a positive area. For example, area NaN with one
        /// child of area 5 gives true, and area 0 with no children gives false.
        /// </summary>
        internal bool IsValid()
        {
            if ((double.IsNaN(this.Area) || this.Area == 0) && this.Children.Count == 0)
            {
                return false;
            }

            if (!double.IsNaN(this.Area) && this.Area > 0)
            {
                return true;
            }

            foreach (var child in this.Children)
            {
                if (child.IsValid())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only direct children are checked, not deeper descendants.
        /// </summary>
        internal bool IsMapperAppliedToChildren(ValueMapper mapper)
        {
            foreach (var child in this.Children)
            {
                foreach (var mappingInfo in child.MappingInfos)
                {
                    if (mappingInfo.Mapper == mapper)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Without a mapper every record is reset and the list is cleared; with a mapper only its
        /// records are reset and removed. Iterating backward keeps the indices valid while items
        /// are removed.
        /// </summary>
        internal void ClearMappingInfos(ValueMapper mapper = null)
        {
            if (this.MappingInfos.Count < 1)
            {
                return;
            }
            if (mapper == null)
            {
                for (int i = this.MappingInfos.Count - 1; i >= 0; i--)
                {
                    this.MappingInfos[i].Reset();
                }
                this.MappingInfos.Clear();
                return;
            }

            for (int i = this.MappingInfos.Count - 1; i >= 0; i--)
            {
                if (this.MappingInfos[i].Mapper == mapper)
                {
                    this.MappingInfos[i].Reset();
                    this.MappingInfos.RemoveAt(i);
                }
            }
        }

        internal bool IsMapperApplied(ValueMapper mapper)
        {
            foreach (var info in this.MappingInfos)
            {
                if (info.Mapper == mapper)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Restyles this info's node, then every descendant that has a node.
        /// </summary>
        internal void ResetStyles()
        {
            if (this.Node != null)
            {
                this.Node.SetStyle();
            }

            foreach (var child in this.Children)
            {
                child.ResetStyles();
            }
        }

        #endregion Internal methods

        #region Private methods

        /// <summary>
        /// Area is recomputed only for a non-null item, so a null item keeps the previous Area.
        /// Tracking attaches to the item itself if it is enumerable, and otherwise to its binder's
        /// items source. When a new FastItemsSource is created, the previous one is detached first.
        /// </summary>
        private void SetDataContext()
        {
            if (this.DataContext != null)
            {
                this.Area = this.RetrieveValue(this.DataContext);
            }

            IEnumerable items = this.DataContext as IEnumerable;

            if (items == null)
            {
                items = this.RetrieveItemsSource(this.DataContext) as IEnumerable;
            }

            if (items != null)
            {
                if (this.FastItemsSource != null)
                {
                    this.FastItemsSource.Detach();
                }
                this.FastItemsSource = new FastItemsSource();
                this.FastItemsSource.ItemsSource = items;
                this.FastItemsSource.Event += new EventHandler<FastItemsSourceEventArgs>(this.FastItemsSource_Event);
            }
        }

        /// <summary>
        /// Event positions are used directly as indices into Children. Any exception raised while
        /// handling the event is reported through the treemap.
        /// </summary>
        private void FastItemsSource_Event(object sender, FastItemsSourceEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case FastItemsSourceEventAction.Change:
                        // A property change updates only what that property feeds: the area, the
                        // text, the nested items, or the tooltip. A new items source rebuilds the
                        // child's subtree and removes its visual from this node.
                        if(e.Position >= 0 && e.Position < this.Children.Count)
                        {
                            var childNodeInfo = this.Children[e.Position];
                            NodeBinder nodeBinder = childNodeInfo.NodeBinder;
                            if (nodeBinder != null)
                            {
                                if (e.PropertyName == nodeBinder.ValuePath)
                                {
                                    childNodeInfo.Area = childNodeInfo.RetrieveValue(childNodeInfo.DataContext);
                                }
                                if (e.PropertyName == nodeBinder.TextPath
                                    && childNodeInfo.Node != null)
                                {
                                    childNodeInfo.Node.Text = nodeBinder.RetrieveText(childNodeInfo.DataContext);
                                }
                                if (e.PropertyName == nodeBinder.ItemsSourcePath
                                    && childNodeInfo != null)
                                {
                                    childNodeInfo.DataContext = this.FastItemsSource[e.Position];
                                    childNodeInfo.ClearChildren();
                                    childNodeInfo.BuildSubТree();
                                    if (childNodeInfo.Node != null)
                                    {
                                        this.Node.RemoveChild(childNodeInfo);
                                    }
                                }
                                if (e.PropertyName == nodeBinder.ToolTipMemberPath
                                    && childNodeInfo.Node != null)
                                {
                                    childNodeInfo.Node.ToolTip = nodeBinder.RetrieveToolTip(childNodeInfo.DataContext);
                                }
                            }
                        }
                        break;
                    case FastItemsSourceEventAction.Insert:
                        // Each inserted item gets a new child info built together with its own
                        // subtree.
                        for (int i = 0; i < e.Count; i++)
                        {
                            this.AddNode(e.Position + i);
                        }
                        break;
                    case FastItemsSourceEventAction.Remove:
                        // Removing at the same position Count times deletes consecutive children,
                        // because each removal shifts the next child into place. For example,
                        // Position 2 with Count 3 removes the children that were at indices 2, 3
                        // and 4.
                        for (int i = 0; i < e.Count; i++)
                        {
                            this.RemoveNode(e.Position);
                        }
                        break;
                    case FastItemsSourceEventAction.Replace:
                        // Each replaced slot is emptied and then rebuilt from the item now at that
                        // index.
                        for (int i = 0; i < e.Count; i++)
                        {
                            int index = e.Position + i;
                            this.RemoveNode(index);
                            this.AddNode(index);
                        }
                        break;
                    case FastItemsSourceEventAction.Reset:
                        if (this.Node != null && this.Node.NodesPanel != null)
                        {
                            this.Node.NodesPanel.Children.Clear();
                        }

                        this.ClearChildren();
                        break;
                    default:
                        break;
                }

                // After any action, areas are re-aggregated from the root if this info or its
                // parent sums child areas. Mappings are then reapplied and the root is rearranged.
                // An error the treemap has already recorded suppresses the no-valid-nodes message.
                if (this.IsAggregatedArea
                    || (this.Parent != null && this.Parent.IsAggregatedArea))
                {
                    this.Treemap.RootNodeInfo.CalculateAggregatedAreas();
                }
                this.Treemap.UpdateMappings(new List<ValueMapper>());
                if (this.Treemap.RootNode != null)
                {
                    this.Treemap.RootNode.ArrangeNode();
                }
                this.CalculateActualShowingDepth();
          

                if (!this.Treemap.ExceptionOccured && !this.Treemap.IsValid())
                {
                    this.Treemap.ErrorMessage(SR.GetString("NoValidNodes"));
                    return;
                }
            }
            catch (Exception x)
            {
                this.Treemap.ErrorMessage(x.Message);
            }
        }

        /// <summary>
        /// Builds a child info for the item at the given items-source index and inserts it where
        /// DetermineNodeIndex says. Out-of-range indices are ignored.
        /// </summary>
        private void AddNode(int index)
        {
            if (index >= 0 && index < this.FastItemsSource.Count)
            {
                object item = this.FastItemsSource[index];

                TreemapNodeInfo newItem = new TreemapNodeInfo(this.Treemap);
                newItem.NodeBinder = this.Treemap.NodeBinders.GetNodeBinder(item);
                newItem.Level = this.Level + 1;
                newItem.DataContext = item;
                newItem.Parent = this;
                newItem.BuildSubТree();

                var idx = this.DetermineNodeIndex(index);
                this.Children.Insert(idx, newItem);
            }
        }

        /// <summary>
        /// When the source has exactly one more item than there are children, source and child
        /// positions agree. Otherwise the result counts how many items up to the index already have
        /// a child, compared by reference. For example, with children for A and C and source A, B,
        /// C, D after inserting B at 1, only A matches, so B goes to child index 1.
        /// </summary>
        private int DetermineNodeIndex(int itemsSourceIndex)
        {
            if (this.FastItemsSource.Count == this.Children.Count + 1)
            {
                return itemsSourceIndex;
            }
            int nodeIndex = 0;
            for (int i = 0; i <= itemsSourceIndex; i++)
            {
                for (int j = 0; j < this.Children.Count; j++)
                {
                    if (this.FastItemsSource[i] == this.Children[j].DataContext)
                    {
                        nodeIndex++;
                    }
                }
            }
            return nodeIndex;
        }

        /// <summary>
        /// Detaches the child's collection tracking and removes its visual from this info's panel.
        /// Indices past the end are ignored.
        /// </summary>
        private void RemoveNode(int index)
        {
            if (index >= 0 && index < this.Children.Count)
            {
                TreemapNodeInfo child = this.Children[index];
                this.Children.Remove(child);
                if (child.FastItemsSource != null)
                {
                    child.FastItemsSource.Detach();
                }
                if (child.Node != null)
                {
                    this.Node.NodesPanel.Children.Remove(child.Node);
                }
            }
        }

        /// <summary>
        /// Works in post-order, so each aggregated parent sums its children's positive areas after
        /// they have been aggregated; for example, children of 4, NaN and 6 give 10. An aggregated
        /// leaf with a non-NaN area is set to 0, while a NaN leaf stays NaN.
        /// </summary>
        private void CalculateAggregatedAreas()
        {
            if (this.Children.Count > 0)
            {
                foreach (var child in this.Children)
                {
                    child.CalculateAggregatedAreas();
                }
                if (this.IsAggregatedArea)
                {
                    double area = 0;
                    foreach (var child in this.Children)
                    {
                        if (child.Area > 0)
                        {
                            area += child.Area;
                        }
                    }
                    this.Area = area;
                }
            }
            else
            {
                if (this.Children.Count == 0 && this.IsAggregatedArea)
                {
                    if (!double.IsNaN(this.Area))
                    {
                        this.Area = 0;
                    }
                }
            }
        }

        /// <summary>
        /// No binder, or a value of NaN or 0, marks this info as aggregated so its area is later
        /// taken from its children.
        /// </summary>
        private double RetrieveValue(object item)
        {
            NodeBinder binder = this.NodeBinder;
            if (binder == null)
            {
                this.IsAggregatedArea = true;
                return double.NaN;
            }
            double res = binder.RetrieveValue(item);
            if (double.IsNaN(res) || res == 0)
            {
                this.IsAggregatedArea = true;
            }
            return res;
        }

        /// <summary>
        /// Falls back to the item itself when there is no binder or the binder returns null.
        /// </summary>
        private object RetrieveItemsSource(object item, NodeBinder binder)
        {
            object result = null;
            if (binder != null)
            {
                result = binder.RetrieveItemsSource(item);
            }

            if (result == null)
            {
                result = item;
            }

            return result;
        }

        /// <summary>
        /// Each child's FastItemsSource is detached before the child list is cleared.
        /// </summary>
        private void ClearChildren()
        {
            foreach (var child in this.Children)
            {
                if (child.FastItemsSource != null)
                {
                    child.FastItemsSource.Detach();
                }
            }
            this.Children.Clear();
        }

        #endregion Private methods
    }
}
