using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Infragistics.Controls.Charts.AutomationPeers;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Represents a node of a <see cref="XamTreemap"/>.
    /// </summary>
    [TemplateVisualState(Name = "Unfocused", GroupName = "FocusStates")]
    [TemplateVisualState(Name = "Pressed", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "Focused", GroupName = "FocusStates")]
    [TemplateVisualState(Name = "Normal", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "Disabled", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "ReadOnly", GroupName = "CommonStates")]
    public class TreemapNode : Control, IUpdateVisualState
    {
        #region Constants

        /// <summary>
        /// Name of the template part that must be a NodesPanel. OnApplyTemplate looks it up by this
        /// name and sets its Node.
        /// </summary>
        const string NodesPanelName = "NodesPanel";

        #endregion

        #region Fields

        #region Private Fields

        /// <summary>
        /// The Image sits in NodesPanel and shows WriteableBitmap. Both stay null while no child is
        /// drawn as an image.
        /// </summary>
        Image _image;
        WriteableBitmap _writeableBitmap;

        TreemapNodeInfo _nodeInfo;
        NodesPanel _nodesPanel;
        /// <summary>
        /// AddChildren sets this when any child has Image display mode, and PrepareImage reads it
        /// to create or remove the bitmap.
        /// </summary>
        bool _isImageNodeFound;
        /// <summary>
        /// A press captures only once. Enter and leave do not update parent states while this node
        /// holds capture.
        /// </summary>
        bool _isMouseCaptured;

        #endregion // Private Fields

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TreemapNode"/> class.
        /// </summary>
        public TreemapNode()
        {
            // The view is created and initialised before DefaultStyleKey and Interaction are set.
            // CreateView, OnViewCreated and OnInit overrides therefore run with Interaction still
            // null.
            NodeView = CreateView();
            OnViewCreated(NodeView);
            NodeView.OnInit();

            DefaultStyleKey = typeof( TreemapNode );

            Interaction = new InteractionHelper(this);
        }

        #endregion // Constructors
        
        #region Properties

        #region Public

        #region ToolTip 

        /// <summary>
        /// Identifies the <see cref="ToolTip"/> dependency property.
        /// </summary>
        /// <value>The identifier for the <see cref="ToolTip"/> dependency property.</value>
        /// <seealso cref="ToolTip"/>
        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.Register("ToolTip", typeof(ToolTip), typeof(TreemapNode), new PropertyMetadata(null, (sender, e) =>
         {
             // The value is also handed to ToolTipService, so assigning ToolTip attaches it to the
             // node.
             TreemapNode senderNode = sender as TreemapNode;
             ToolTipService.SetToolTip(senderNode, e.NewValue);
         }));

        /// <summary>
        /// Gets or sets text to display when the mouse hovers over the node.
        /// </summary>
        /// <value>Text to display when the mouse hovers over the node. Null for no tool tip.</value>
        public ToolTip ToolTip
        {
            get
            {
                return (ToolTip)GetValue(ToolTipProperty);
            }
            set
            {
                SetValue(ToolTipProperty, value);
            }
        }

        #endregion // ToolTip

        #region Text

        /// <summary>
        /// Identifies the <see cref="Text"/> dependency property.
        /// </summary>
        /// <value>The identifier for the <see cref="Text"/> dependency property.</value>
        /// <seealso cref="Text"/>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TreemapNode), new PropertyMetadata(null));
		
        /// <summary>
        /// Gets or sets Text to be displayed on node.
        /// </summary>
        /// <value>Text to be displayed on node.</value>
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        #endregion // Text

        #region Fill

        /// <summary>
        /// Identifies the <see cref="Fill"/> dependency property.
        /// </summary>
        /// <value>The identifier for the <see cref="Fill"/> dependency property.</value>
        /// <seealso cref="Fill"/>
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof( Brush ), typeof(TreemapNode), new PropertyMetadata(null));
        
        /// <summary>
        /// Gets or sets the fill value for the node.
        /// </summary>
        /// <value>The fill to set on the node. Can be null.</value>
        public Brush Fill
        {
            get
            {
                return (Brush)GetValue(FillProperty);
            }
            set
            {
                SetValue(FillProperty, value);
            }
        }

        #endregion // Fill

        #region CornerRadius

        /// <summary>
        /// Identifies the <see cref="CornerRadius"/> dependency property.
        /// </summary>
        /// <value>The identifier for the <see cref="CornerRadius"/> dependency property.</value>
        /// <seealso cref="CornerRadius"/>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(TreemapNode), new PropertyMetadata(new CornerRadius(), null));

        /// <summary>
        /// Gets or sets the corner radius value of the node's display rectangle.
        /// </summary>
        /// <value>The corner radius of the node's display rectangle.</value>
        public CornerRadius CornerRadius
        {
            get
            {
                return (CornerRadius)GetValue(CornerRadiusProperty);
            }
            set
            {
                SetValue(CornerRadiusProperty, value);
            }
        }

        #endregion // CornerRadius           
        
        /// <summary>
        /// Gets a collection of <see cref="TreemapNode"/> objects that represent all the UIElement display children of this node.
        /// </summary>
        public List<TreemapNode> Children
        {
            // A new list is built from NodesPanel on every get and holds only TreemapNode
            // elements, so the bitmap Image is left out. It is empty before the template is
            // applied, and changing it does not change the tree.
            get
            {
                return NodeView.GetChildren();
            }
        }

        #endregion // Public

        #region Internal

        internal TreemapNodeView NodeView { get; set; }

        internal Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        internal WriteableBitmap WriteableBitmap
        {
            get { return _writeableBitmap; }
            set { _writeableBitmap = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="TreemapNodeInfo"/> that supplies the data for this node.
        /// </summary>
        internal TreemapNodeInfo NodeInfo
        {
            get { return _nodeInfo; }
            set { _nodeInfo = value; }
        }        

        /// <summary>
        /// Gets or sets the <see cref="NodesPanel"/> that parents the children of this node.
        /// </summary>
        internal NodesPanel NodesPanel
        {
            get { return _nodesPanel; }
            set { _nodesPanel = value; }
        }

        internal bool IsImageNodeFound
        {
            get { return _isImageNodeFound; }
            set { _isImageNodeFound = value; }
        }

        private bool IsMouseCaptured
        {
            get { return _isMouseCaptured; }
            set { _isMouseCaptured = value; }
        }

        #endregion // Internal

        #endregion // Properties

        #region Overrides

        #region OnTap
        /// <summary>
        /// Invoked when a <see cref="UIElement.Tap"/> occurs.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnTap(GestureEventArgs e)
        {
            base.OnTap(e);
            // Tap bubbles through nested nodes, so only the innermost node under the tap raises it
            // and the chart sees one event per tap.
            if (NodeInfo != null && IsTopNode(e))
            {
                NodeInfo.Treemap.RaiseNodeTap(new TreemapNodeTapEventArgs(this, e));
            }
        }
        #endregion // OnTap

        #region OnMouseLeftButtonDown

        /// <summary>
        /// Invoked when a <see cref="UIElement.MouseLeftButtonDown"/> occurs.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // The base handler, capture and chart event all run only when the InteractionHelper
            // allows the press.
            if (Interaction.AllowMouseLeftButtonDown(e))
            {
                base.OnMouseLeftButtonDown(e);
                if (NodeInfo != null && IsTopNode(e))
                {
                    // Capture is taken once per press. Button up always releases it.
                    if (!IsMouseCaptured)
                    {
                        CaptureMouse();
                        IsMouseCaptured = true;
                    }
                    Interaction.OnMouseLeftButtonDownBase();
                    NodeInfo.Treemap.RaiseNodeMouseLeftButtonDown(new TreemapNodeClickEventArgs(this, e));
                }
            }
        }

        #endregion // OnMouseLeftButtonDown

        #region OnMouseLeftButtonUp

        /// <summary>
        /// Invoked when a <see cref="UIElement.MouseLeftButtonUp"/> occurs.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // Capture is released before the Allow check, so the node never keeps capture even
            // when the release is otherwise ignored.
            ReleaseMouseCapture();
            IsMouseCaptured = false;
            if (Interaction.AllowMouseLeftButtonUp(e))
            {
                base.OnMouseLeftButtonUp(e);
                if (NodeInfo != null && IsTopNode(e))
                {
                    Interaction.OnMouseLeftButtonUpBase();
                    NodeInfo.Treemap.RaiseNodeMouseLeftButtonUp(new TreemapNodeClickEventArgs(this, e));
                }
            }
        }

        #endregion // OnMouseLeftButtonUp

        #region OnMouseEnter

        /// <summary>
        /// Invoked when a <see cref="UIElement.MouseEnter"/> occurs.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            if (Interaction.AllowMouseEnter(e))
            {
                // Only the innermost node under the pointer enters hover state. Every ancestor up
                // to the root is first put into leave state, so one node in the chain looks
                // hovered.
                if (IsTopNode(e))
                {
                    if (!IsMouseCaptured)
                    {
                        MouseLeaveParents(e, true);
                    }
                    Interaction.OnMouseEnterBase();
                    base.OnMouseEnter(e);
                }
            }

            // The tool tip opens whatever the Allow and top-node checks return.
            if (ToolTip != null)
            {
                ToolTip.IsOpen = true;
            }
        }

        #endregion // OnMouseEnter

        #region OnMouseLeave

        /// <summary>
        /// Invoked when a <see cref="FrameworkElement.MouseLeave"/> occurs.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            if (Interaction.AllowMouseLeave(e))
            {
                if (IsTopNode(e))
                {
                    if (!IsMouseCaptured)
                    {
                        // When the pointer leaves a child it is over the direct parent again. So
                        // only that parent gets enter state, not the whole chain.
                        MouseEnterParents(e, false);
                    }
                    Interaction.OnMouseLeaveBase();
                    base.OnMouseLeave(e);
                }
            }

            if (ToolTip != null)
            {
                ToolTip.IsOpen = false;
            }
        }

        #endregion // OnMouseLeave

        #region OnGotFocus

        /// <summary>
        /// Invoked when a <see cref="UIElement.GotFocus"/> occurs.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            if (Interaction.AllowGotFocus(e))
            {
                Interaction.OnGotFocusBase();
                base.OnGotFocus(e);
            }
        }

        #endregion // OnGotFocus

        #region OnLostFocus

        /// <summary>
        /// Invoked when a <see cref="UIElement.LostFocus"/> occurs.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            if (Interaction.AllowLostFocus(e))
            {
                Interaction.OnLostFocusBase();
                base.OnLostFocus(e);
            }
        }

        #endregion // OnLostFocus

        #endregion // Overrides

        #region Methods

        #region Internal

        internal virtual TreemapNodeView CreateView()
        {
            return new TreemapNodeView(this);
        }

        internal virtual void OnViewCreated(TreemapNodeView view)
        {
        }

        internal void Init(TreemapNodeInfo nodeInfo)
        {
            NodeInfo = nodeInfo;
            DataContext = nodeInfo.DataContext;
            nodeInfo.Node = this;
            SetStyle();
        }

        internal void SetStyle()
        {
            NodeView.SetStyle( this );
        }

        internal void AddChildren()
        {
            // Leaf nodes skip arranging and child creation.
            if (NodeInfo.Children.Count == 0)
                return;

            // Children are arranged before their DisplayMode is read below.
            NodeInfo.ArrangeChildren();

            // Reset on every pass and set again if any child is drawn into the bitmap.
            IsImageNodeFound = false;
            TreemapNode childNode;
            foreach (TreemapNodeInfo child in NodeInfo.Children)
            {
                switch (child.DisplayMode)
                {
                    case TreemapNodeDisplayMode.UIElement:
                        // Existing child controls are reused, so repeated calls do not add
                        // duplicates. A control is created only for a child that has none.
                        if (child.Node == null)
                        {
                            childNode = new TreemapNode();
                            childNode.Init(child);
                            // Value mappers are applied only when Init's style gave the node a
                            // template.
                            if (childNode.Template != null)
                                NodeInfo.Treemap.ValueMappers.SetMappers(childNode);
                            // Read before the add so the size set by Init and the mappers can be
                            // restored below.
                            double fontSize = childNode.FontSize;
                            NodesPanel.Children.Add(childNode);
                            // BUG WP8 FIX: double change font style on add
                            if (childNode.FontSize != fontSize)
                            {
                                childNode.FontSize = fontSize;
                            }
                        }
                        break;
                    case TreemapNodeDisplayMode.Image:
                        IsImageNodeFound = true;
                        // A child that switched to image mode loses its control and is painted
                        // into this node's bitmap instead.
                        if (child.Node != null)
                        {
                            RemoveChild(child);
                        }
                        break;
                    case TreemapNodeDisplayMode.TooSmall:
                    // These children get neither a control nor a rectangle in the bitmap.
                    case TreemapNodeDisplayMode.TooDeep:
                        if (child.Node != null)
                        {
                            RemoveChild(child);
                        }
                        break;
                }
            }
            // SetMappers for node after adding children because NodesPanel is null until then.
            NodeInfo.Treemap.ValueMappers.SetGroupMappers(this);
        }

        /// <summary>
        /// Removes the child's control and, depth first, those of its descendants. It then clears
        /// child.Node so AddChildren builds a new control if the child is shown again.
        /// </summary>
        internal void RemoveChild(TreemapNodeInfo child)
        {
            foreach (TreemapNodeInfo grandChild in child.Children)
            {
                if (child.Node != null)
                {
                    child.Node.RemoveChild(grandChild);
                }
            }
            NodesPanel.Children.Remove(child.Node);
            child.Node = null;
        }

        /// <summary>
        /// Adjust the size and position of the node.
        /// </summary>
        internal void ArrangeNode()
        {
            // Mappings are set for the whole subtree before this node is measured.
            ArrangeNodeImpl();

            NodeView.ArrangeNode( this );
        }

        /// <summary>
        /// Recurses only into children that have controls, so image, too-small and too-deep
        /// children are skipped.
        /// </summary>
        private void ArrangeNodeImpl()
        {
            // Set the bounds of this nodes children's bounds.
            if (NodeInfo != null)
            {
                NodeInfo.SetMappings();
            }
            // Arrange your children.
            foreach (TreemapNodeInfo childInfo in NodeInfo.Children)
            {
                if (childInfo.Node != null)
                {
                    childInfo.Node.ArrangeNodeImpl();
                }
            }
        }

        /// <summary>
        /// Relies on IsImageNodeFound from the last AddChildren, so call it after that.
        /// </summary>
        internal void PrepareImage()
        {
            if (IsImageNodeFound)
            {
                CreateImage();
            }
            else
            {
                RemoveImage();
            }
        }

        internal void DrawImageNodes()
        {
            // Passes arranged = true because AddChildren has already arranged these children.
            // Drawing starts at the bitmap's origin.
            NodeView.DrawImageNodes(NodeInfo, true, new Point(0, 0), WriteableBitmap);
        }

        #endregion // Internal

        #region Private Members

        #region Base Class Overrides

        /// <summary>
        /// Applies the visual template of the node.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // On a reapplied template the existing child controls move to the new panel instead of
            // being rebuilt. Index 0 is taken each time because every removal shifts the rest
            // down.
            if (NodesPanel != null && NodesPanel.Children.Count > 0)
            {
                NodesPanel panel = GetTemplateChild(NodesPanelName) as NodesPanel;
                // Remove children from the current NodesPanel and add to the new one.
                while (NodesPanel.Children.Count > 0)
                {
                        UIElement child = NodesPanel.Children[0];
                        NodesPanel.Children.RemoveAt(0);
                        panel.Children.Add(child);
                }
                NodesPanel = panel;
            }
            else
            {
                NodesPanel = GetTemplateChild(NodesPanelName) as NodesPanel;
            }
            // The template must contain a NodesPanel named NodesPanelName, or this line throws a
            // NullReferenceException.
            NodesPanel.Node = this;

            // Set the ValueMappers for this node.
            if (NodeInfo != null)
            {
                NodeInfo.SetMappings();
            }
            // Runs last, once the panel and mappings are in place.
            Interaction.OnApplyTemplateBase();
        }

        #endregion // Base Class Overrides

        #region AutomationPeer

        /// <summary>
        /// Called when an automation peer is created.
        /// </summary>
        /// <returns>A new <see cref="TreemapNodeAutomationPeer"/>.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new TreemapNodeAutomationPeer(this);
        }

        #endregion // AutomationPeer
        #region Node Image Support
        private void CreateImage()
        {
            int width, height;
            Rect bounds = NodeInfo.Bounds;
            // Bounds are truncated to whole pixels, e.g. 120.7 x 45.9 gives a 120 x 45 bitmap.
            width = (int)bounds.Width;
            height = (int)NodeInfo.Bounds.Height;
            // The Image is created once and kept. Each call swaps in a new bitmap so its size
            // follows the current bounds. Hit testing is off so the Image takes no pointer input
            // from the nodes.
            if (Image == null)
            {
                Image = new Image();
                Image.IsHitTestVisible = false;
                NodesPanel.Children.Add(Image);
            }
            WriteableBitmap = NodeView.CreateImage(width, height);
            Image.Source = WriteableBitmap;

            Image.Width = width;
            Image.Height = height;
        }
        /// <summary>
        /// Does nothing if no image exists. Otherwise it detaches the image and drops the bitmap,
        /// so a later CreateImage starts fresh.
        /// </summary>
        private void RemoveImage()
        {
            if (Image == null)
                return;

            NodesPanel.Children.Remove(Image);
            Image = null;
            WriteableBitmap = null;
        }
        #endregion // Node Image Support

        #region Interaction Support

        internal InteractionHelper Interaction
        {
            get; set;
        }

        /// <summary>
        /// Updates the visual state of the node
        /// </summary>
        /// <param name="useTransitions">A value indicating whether to use transitions when updating the visual state.</param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public void UpdateVisualState(bool useTransitions)
        {
            // Both the public and the interface method route to the InteractionHelper.
            Interaction.UpdateVisualStateBase(useTransitions);
        }

        void IUpdateVisualState.UpdateVisualState(bool useTransitions)
        {
            this.UpdateVisualState(useTransitions);
        }

        #endregion // Interaction Support

        #region Mouse Enter/Leave Support

        /// <summary>
        /// True when the event position lies inside none of this node's child controls. Only
        /// MouseEventArgs and GestureEventArgs give a position. For other types it stays (0,0),
        /// which counts as inside any child of positive size.
        /// </summary>
        private bool IsTopNode(RoutedEventArgs e)
        {
            if (Children.Count == 0)
            {
                return true;
            }
            foreach (TreemapNode node in Children)
            {
                double width;
                // Falls back to the info bounds until the child has been laid out, e.g.
                // ActualWidth 0 with Bounds.Width 80 uses 80.
                if( double.IsNaN( node.ActualWidth ) || !(node.ActualWidth > 0 ) )
                {
                    width = node.NodeInfo.Bounds.Width;
                }
                else
                {
                    width = node.ActualWidth;
                }
                double height = !double.IsNaN(node.ActualHeight) && node.ActualHeight > 0 ? node.ActualHeight : node.NodeInfo.Bounds.Height;
                Point p = new Point();
                if (e is MouseEventArgs)
                {
                    p = ((MouseEventArgs)e).GetPosition(node);
                }
                else if (e is GestureEventArgs)
                {
                    p = ((GestureEventArgs)e).GetPosition(node);
                }
                // Left and top edges count as inside, right and bottom do not, so a point at x =
                // width belongs to the neighbour.
                if (p.X >= 0 && p.Y >= 0 && p.X < width && p.Y < height)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Walks up through NodeInfo.Parent and stops at the first ancestor without a control.
        /// </summary>
        private void MouseEnterParents(MouseEventArgs e, bool recursive)
        {
            if (NodeInfo != null && NodeInfo.Parent != null && NodeInfo.Parent.Node != null)
            {
                if (NodeInfo.Parent.Node.Interaction.AllowMouseEnter(e))
                {
                    NodeInfo.Parent.Node.Interaction.OnMouseEnterBase();
                }
                if (recursive)
                {
                    NodeInfo.Parent.Node.MouseEnterParents(e, recursive);
                }
            }
        }

        private void MouseLeaveParents(MouseEventArgs e, bool recursive)
        {
            if (NodeInfo != null && NodeInfo.Parent != null && NodeInfo.Parent.Node != null)
            {
                if (NodeInfo.Parent.Node.Interaction.AllowMouseLeave(e))
                {
                    NodeInfo.Parent.Node.Interaction.OnMouseLeaveBase();
                    // This also runs the parent's OnMouseLeave, which closes the parent's tool
                    // tip.
                    NodeInfo.Parent.Node.OnMouseLeave(e);
                }
                if (recursive)
                {
                    NodeInfo.Parent.Node.MouseLeaveParents(e, recursive);
                }
            }
        }
        #endregion // Mouse Enter/Leave Support

        #endregion // Private Members

        #endregion // Methods
    }
}
