using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using Infragistics.Controls.Charts.AutomationPeers;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Shows hierarchical data as nested rectangles whose areas are proportional to the items'
    /// values. <see cref="NodeBinders"/> say how each item type gives its value, text and children;
    /// <see cref="ValueMappers"/> set node properties from item values.
    /// </summary>
    [TemplatePart(Name = BindersGridName, Type = typeof(Panel))]
    [TemplatePart(Name = RootNodeName, Type = typeof(TreemapNode))]
    [TemplatePart(Name = ErrorMessageName, Type = typeof(TextBlock))]
    [StyleTypedProperty(Property = "DefaultStyle", StyleTargetType = typeof(TreemapNode))]
    [StyleTypedProperty(Property = "ToolTipStyle", StyleTargetType = typeof(ToolTip))]
    public class XamTreemap : Control
    {
        private const string BindersGridName = "BindersGrid";
        private const string RootNodeName = "RootNode";
        private const string ErrorMessageName = "ErrorMessage";

        private TextBlock _errorMessageText;
        private bool _noValidNodes;

        /// <summary>
        /// Initializes a new instance of the <see cref="XamTreemap"/> class.
        /// </summary>
        public XamTreemap()
        {
            this.DefaultStyleKey = typeof(XamTreemap);
            // The binders reach the grid through the treemap as soon as they are added, so the
            // collection knows its treemap from the start.
            this.NodeBinders = new NodeBinderCollection();
            this.NodeBinders.Treemap = this;
            this.NodeBinders.CollectionChanged += this.NodeBinders_CollectionChanged;
            this.ValueMappers = new ValueMapperCollection();
            this.ValueMappers.Treemap = this;
        }

        #region Public properties

        /// <summary>
        /// Gets the binders that say how each data item type becomes a node.
        /// </summary>
        public NodeBinderCollection NodeBinders { get; private set; }

        /// <summary>
        /// Gets the mappers that set node properties from the data items' values.
        /// </summary>
        public ValueMapperCollection ValueMappers { get; private set; }

        /// <summary>
        /// Gets the number of levels below the shown root that are shown as elements.
        /// </summary>
        public int ActualShowingDepth { get; private set; }

        #region ItemsSource

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource",
            typeof(IEnumerable), typeof(XamTreemap), new PropertyMetadata(null, (d, e) => ((XamTreemap)d).Update()));

        /// <summary>
        /// Gets or sets the items shown as the root's children.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        #endregion // ItemsSource

        #region ItemsSourceRoot

        public static readonly DependencyProperty ItemsSourceRootProperty = DependencyProperty.Register("ItemsSourceRoot",
            typeof(object), typeof(XamTreemap), new PropertyMetadata(null, (d, e) => ((XamTreemap)d).Update()));

        /// <summary>
        /// Gets or sets the data item whose node is shown as the root; null for the whole source.
        /// </summary>
        public object ItemsSourceRoot
        {
            get { return this.GetValue(ItemsSourceRootProperty); }
            set { this.SetValue(ItemsSourceRootProperty, value); }
        }

        #endregion // ItemsSourceRoot

        #region CustomValueMappers

        public static readonly DependencyProperty CustomValueMappersProperty = DependencyProperty.Register("CustomValueMappers",
            typeof(ValueMapperCollection), typeof(XamTreemap), new PropertyMetadata(null, (d, e) =>
                ((XamTreemap)d).OnCustomValueMappersChanged((ValueMapperCollection)e.OldValue, (ValueMapperCollection)e.NewValue)));

        /// <summary>
        /// Gets or sets a collection of mappers applied along with <see cref="ValueMappers"/>.
        /// </summary>
        public ValueMapperCollection CustomValueMappers
        {
            get { return (ValueMapperCollection)this.GetValue(CustomValueMappersProperty); }
            set { this.SetValue(CustomValueMappersProperty, value); }
        }

        private void OnCustomValueMappersChanged(ValueMapperCollection oldValue, ValueMapperCollection newValue)
        {
            if (oldValue != null)
            {
                foreach (ValueMapper mapper in oldValue)
                {
                    this.ValueMappers.Remove(mapper);
                }
            }
            if (newValue != null)
            {
                foreach (ValueMapper mapper in newValue)
                {
                    this.ValueMappers.Add(mapper);
                }
            }
        }

        #endregion // CustomValueMappers

        #region LayoutType

        public static readonly DependencyProperty LayoutTypeProperty = DependencyProperty.Register("LayoutType",
            typeof(LayoutType), typeof(XamTreemap), new PropertyMetadata(LayoutType.Squarified, (d, e) =>
            {
                XamTreemap treemap = (XamTreemap)d;
                EventHandler<LayoutTypeChangedEventArgs> handler = treemap.LayoutTypeChanged;
                if (handler != null)
                {
                    handler(treemap, new LayoutTypeChangedEventArgs((LayoutType)e.NewValue));
                }
                treemap.ArrangeRootNode();
            }));

        /// <summary>
        /// Gets or sets the layout algorithm.
        /// </summary>
        public LayoutType LayoutType
        {
            get { return (LayoutType)this.GetValue(LayoutTypeProperty); }
            set { this.SetValue(LayoutTypeProperty, value); }
        }

        /// <summary>
        /// Raised when <see cref="LayoutType"/> changes.
        /// </summary>
        public event EventHandler<LayoutTypeChangedEventArgs> LayoutTypeChanged;

        #endregion // LayoutType

        #region LayoutOrientation

        public static readonly DependencyProperty LayoutOrientationProperty = DependencyProperty.Register("LayoutOrientation",
            typeof(Orientation), typeof(XamTreemap), new PropertyMetadata(Orientation.Horizontal, (d, e) =>
            {
                XamTreemap treemap = (XamTreemap)d;
                EventHandler<LayoutOrientationChangedEventArgs> handler = treemap.LayoutOrientationChanged;
                if (handler != null)
                {
                    handler(treemap, new LayoutOrientationChangedEventArgs((Orientation)e.NewValue));
                }
                treemap.ArrangeRootNode();
            }));

        /// <summary>
        /// Gets or sets the direction of the slice-and-dice and strip layouts.
        /// </summary>
        public Orientation LayoutOrientation
        {
            get { return (Orientation)this.GetValue(LayoutOrientationProperty); }
            set { this.SetValue(LayoutOrientationProperty, value); }
        }

        /// <summary>
        /// Raised when <see cref="LayoutOrientation"/> changes.
        /// </summary>
        public event EventHandler<LayoutOrientationChangedEventArgs> LayoutOrientationChanged;

        #endregion // LayoutOrientation

        #region ShowingDepth

        public static readonly DependencyProperty ShowingDepthProperty = DependencyProperty.Register("ShowingDepth",
            typeof(int), typeof(XamTreemap), new PropertyMetadata(-1, (d, e) => ((XamTreemap)d).ArrangeRootNode()));

        /// <summary>
        /// Gets or sets how many levels below the shown root are shown; negative for all.
        /// </summary>
        public int ShowingDepth
        {
            get { return (int)this.GetValue(ShowingDepthProperty); }
            set { this.SetValue(ShowingDepthProperty, value); }
        }

        #endregion // ShowingDepth

        #region ItemMinSize

        public static readonly DependencyProperty ItemMinSizeProperty = DependencyProperty.Register("ItemMinSize",
            typeof(double), typeof(XamTreemap), new PropertyMetadata(0.0, (d, e) => ((XamTreemap)d).ArrangeRootNode()));

        /// <summary>
        /// Gets or sets the width and height under which a node is drawn into its parent's image
        /// instead of being an element.
        /// </summary>
        public double ItemMinSize
        {
            get { return (double)this.GetValue(ItemMinSizeProperty); }
            set { this.SetValue(ItemMinSizeProperty, value); }
        }

        #endregion // ItemMinSize

        #region DefaultStyle

        public static readonly DependencyProperty DefaultStyleProperty = DependencyProperty.Register("DefaultStyle",
            typeof(Style), typeof(XamTreemap), new PropertyMetadata(null, (d, e) =>
            {
                XamTreemap treemap = (XamTreemap)d;
                if (treemap.RootNodeInfo != null)
                {
                    treemap.RootNodeInfo.ResetStyles();
                }
            }));

        /// <summary>
        /// Gets or sets the style of the nodes that no node binder matches.
        /// </summary>
        public Style DefaultStyle
        {
            get { return (Style)this.GetValue(DefaultStyleProperty); }
            set { this.SetValue(DefaultStyleProperty, value); }
        }

        #endregion // DefaultStyle

        #region ToolTipStyle

        public static readonly DependencyProperty ToolTipStyleProperty = DependencyProperty.Register("ToolTipStyle",
            typeof(Style), typeof(XamTreemap), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the style of the nodes' tooltips.
        /// </summary>
        public Style ToolTipStyle
        {
            get { return (Style)this.GetValue(ToolTipStyleProperty); }
            set { this.SetValue(ToolTipStyleProperty, value); }
        }

        #endregion // ToolTipStyle

        #endregion // Public properties

        #region Events

        /// <summary>
        /// Raised when the innermost node under a tap is tapped.
        /// </summary>
        public event EventHandler<TreemapNodeTapEventArgs> NodeTap;

        /// <summary>
        /// Raised when the left mouse button is pressed over the innermost node under the pointer.
        /// </summary>
        public event EventHandler<TreemapNodeClickEventArgs> NodeMouseLeftButtonDown;

        /// <summary>
        /// Raised when the left mouse button is released over the innermost node under the pointer.
        /// </summary>
        public event EventHandler<TreemapNodeClickEventArgs> NodeMouseLeftButtonUp;

        internal void RaiseNodeTap(TreemapNodeTapEventArgs e)
        {
            if (this.NodeTap != null)
            {
                this.NodeTap(this, e);
            }
        }

        internal void RaiseNodeMouseLeftButtonDown(TreemapNodeClickEventArgs e)
        {
            if (this.NodeMouseLeftButtonDown != null)
            {
                this.NodeMouseLeftButtonDown(this, e);
            }
        }

        internal void RaiseNodeMouseLeftButtonUp(TreemapNodeClickEventArgs e)
        {
            if (this.NodeMouseLeftButtonUp != null)
            {
                this.NodeMouseLeftButtonUp(this, e);
            }
        }

        #endregion // Events

        #region Internal members

        /// <summary>
        /// The hidden panel that puts the node binders in the visual tree, so their bindings resolve.
        /// </summary>
        internal Panel BindersGrid { get; private set; }

        /// <summary>
        /// The node shown as the root: the whole source's, or that of <see cref="ItemsSourceRoot"/>.
        /// </summary>
        internal TreemapNode RootNode { get; private set; }

        /// <summary>
        /// The info of the whole source; its data context is <see cref="ItemsSource"/>.
        /// </summary>
        internal TreemapNodeInfo RootNodeInfo { get; private set; }

        /// <summary>
        /// True once an error was reported, until the nodes are built again.
        /// </summary>
        internal bool ExceptionOccured { get; private set; }

        private TreemapNodeInfo ShownNodeInfo
        {
            get { return this.RootNode != null && this.RootNode.NodeInfo != null ? this.RootNode.NodeInfo : this.RootNodeInfo; }
        }

        /// <summary>
        /// The level of the shown root, from which ShowingDepth counts.
        /// </summary>
        internal int CalculateRootLevel()
        {
            return this.ShownNodeInfo != null ? this.ShownNodeInfo.Level : 0;
        }

        internal int CalculateActualShowingDepth()
        {
            TreemapNodeInfo shown = this.ShownNodeInfo;
            this.ActualShowingDepth = shown != null ? shown.CalculateActualShowingDepth() - shown.Level : 0;
            return this.ActualShowingDepth;
        }

        /// <summary>
        /// Shows the message over the nodes. The first error since the nodes were last built stays,
        /// so its cause is not hidden by the no-valid-nodes message that follows it.
        /// </summary>
        internal void ErrorMessage(string message)
        {
            if (this.ExceptionOccured)
            {
                return;
            }
            this.ExceptionOccured = true;
            this._noValidNodes = message == SR.GetString("NoValidNodes");
            if (this._errorMessageText != null)
            {
                this._errorMessageText.Text = message;
                this._errorMessageText.Visibility = Visibility.Visible;
            }
        }

        internal bool IsValid()
        {
            return this.RootNodeInfo != null && this.RootNodeInfo.IsValid();
        }

        /// <summary>
        /// Rebuilds the nodes that a changed binder describes; the whole tree when the change cannot
        /// be handled below the root, or when a sub-root is shown.
        /// </summary>
        internal void UpdateBindings(NodeBinder binder)
        {
            if (this.RootNodeInfo == null)
            {
                return;
            }
            this.ClearErrorMessage();
            try
            {
                if (this.ItemsSourceRoot != null || !this.RootNodeInfo.UpdateBindings(binder))
                {
                    this.Update();
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resets the given mappers' values on every node (all mappings for an empty list), collects
        /// the data ranges again and applies the mappers to the nodes shown. A live change of the
        /// data calls it once the change is made, so data made valid takes the no-valid-nodes
        /// message away here.
        /// </summary>
        internal void UpdateMappings(List<ValueMapper> mappers)
        {
            if (this.RootNodeInfo == null)
            {
                return;
            }
            if (this.ExceptionOccured && this._noValidNodes && this.IsValid())
            {
                this.ClearErrorMessage();
            }
            this.RootNodeInfo.ResetMappings(true, mappers);
            this.ValueMappers.ResetMappingValues();
            this.RootNodeInfo.PrepareValueMappers();
            this.RootNodeInfo.SetMappings();
        }

        #endregion // Internal members

        #region Overrides

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.BindersGrid = this.GetTemplateChild(BindersGridName) as Panel;
            if (this.BindersGrid != null)
            {
                foreach (NodeBinder binder in this.NodeBinders)
                {
                    if (!this.BindersGrid.Children.Contains(binder))
                    {
                        this.BindersGrid.Children.Add(binder);
                    }
                }
            }
            this._errorMessageText = this.GetTemplateChild(ErrorMessageName) as TextBlock;
            this.RootNode = this.GetTemplateChild(RootNodeName) as TreemapNode;
            this.Update();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Size size = base.ArrangeOverride(finalSize);
            // The nodes' display modes are final once they are measured.
            this.CalculateActualShowingDepth();
            return size;
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new XamTreemapAutomationPeer(this);
        }

        #endregion // Overrides

        #region Private methods

        /// <summary>
        /// Builds the node tree from ItemsSource and shows it from the root, or from the node of
        /// ItemsSourceRoot when the tree holds it.
        /// </summary>
        private void Update()
        {
            if (this.RootNode == null)
            {
                return;
            }
            this.ClearErrorMessage();
            Detach(this.RootNodeInfo);
            if (this.RootNode.NodeInfo != null)
            {
                // Puts back what the mappers set on the root node.
                this.RootNode.NodeInfo.Node = null;
            }

            TreemapNodeInfo rootNodeInfo = new TreemapNodeInfo(this);
            this.RootNodeInfo = rootNodeInfo;
            rootNodeInfo.DataContext = this.ItemsSource;
            rootNodeInfo.UpdateNode(null, this.ItemsSource);

            TreemapNodeInfo shown = this.ItemsSourceRoot != null ? rootNodeInfo.FindNodeByDataContext(this.ItemsSourceRoot) : null;
            this.RootNode.Init(shown ?? rootNodeInfo);
            if (this.RootNode.NodesPanel != null)
            {
                this.RootNode.NodesPanel.Children.Clear();
                this.RootNode.Image = null;
            }
            this.ArrangeRootNode();
        }

        private void ArrangeRootNode()
        {
            if (this.RootNode != null && this.RootNode.NodeInfo != null)
            {
                this.RootNode.ArrangeNode();
            }
        }

        private void ClearErrorMessage()
        {
            this.ExceptionOccured = false;
            if (this._errorMessageText != null)
            {
                this._errorMessageText.Text = null;
                this._errorMessageText.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Stops the listening of a discarded tree to its collections.
        /// </summary>
        private static void Detach(TreemapNodeInfo info)
        {
            if (info == null)
            {
                return;
            }
            if (info.FastItemsSource != null)
            {
                info.FastItemsSource.Detach();
            }
            foreach (TreemapNodeInfo child in info.Children)
            {
                Detach(child);
            }
        }

        private void NodeBinders_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Update();
        }

        #endregion // Private methods
    }
}
