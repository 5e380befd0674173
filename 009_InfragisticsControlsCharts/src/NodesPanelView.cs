/*
 * NodesPanel is a WPF Panel that passes its measure and arrange passes to a companion
 * NodesPanelView. The view sizes the owning TreemapNode's info to the available space, lets the
 * node add its child elements, measures each child, runs the layout algorithm, and then arranges
 * the children at the bounds that algorithm wrote. Measure has to run before arrange, because
 * arrange only reads those stored bounds.
 */
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Represents a Panel object that arranges all nodes.
    /// </summary>
    public class NodesPanel : Panel
    {
        /// <summary>
        /// The view is created and initialized here so both overrides can use it at once.
        /// CreateView and OnViewCreated are virtual, so a derived panel can supply and configure
        /// its own view before OnInit runs.
        /// </summary>
        public NodesPanel()
        {
            this.NodesPanelView = this.CreateView();
            this.OnViewCreated(this.NodesPanelView);
            this.NodesPanelView.OnInit();
        }

        internal TreemapNode Node
        {
            get;
            set;
        }
        internal NodesPanelView NodesPanelView { get; set; }

        internal virtual NodesPanelView CreateView()
        {
            return new NodesPanelView(this);
        }

        internal virtual void OnViewCreated(NodesPanelView view)
        {
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // With unbounded space or no node data there is nothing to lay out, so the base Panel
            // measure is used.
            if (double.IsInfinity(availableSize.Width) || double.IsInfinity(availableSize.Height)
                || this.Node == null
                || this.Node.NodeInfo == null)
            {
                return base.MeasureOverride(availableSize);
            }
            return this.NodesPanelView.HandleMeasureOverride(availableSize);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Arrange is always delegated, so it relies on the child bounds from the last treemap
            // measure.
            return this.NodesPanelView.HandleArrangeOverride(finalSize);
        }
    }

    internal class NodesPanelView
    {
        internal NodesPanel Model { get; set; }
        internal NodesPanelView(NodesPanel model)
        {
            this.Model = model;
        }
        /// <summary>
        /// Initializes the NodesPanelView.
        /// </summary>
        internal virtual void OnInit()
        {
        }
        internal Size HandleMeasureOverride(Size availableSize)
        {
            // A leaf node reports the whole available size and leaves its bounds untouched.
            if (this.Model.Node.NodeInfo.Children.Count == 0)
            {
                return availableSize;
            }

            var nodeInfo = this.Model.Node.NodeInfo;

            // Only the size changes and the position is kept. For example, bounds (10,20,50,50)
            // measured with 200x100 become (10,20,200,100).
            var rect = new Rect(nodeInfo.Bounds.X, nodeInfo.Bounds.Y, availableSize.Width, availableSize.Height);
            nodeInfo.Bounds = rect;

            this.Model.Node.AddChildren();

            for (int i = 0; i < this.Model.Children.Count; i++)
            {
                var current = this.Model.Children[i] as TreemapNode;
                if (current != null)
                {
                    if (current.NodesPanel != null)
                    {
                        // Invalidate the nested panel between the individual children so its
                        // measure/arrange is processed by the layout manager before going deeper in recursion.
                        current.NodesPanel.InvalidateMeasure();
                    }
                    var crect = current.NodeInfo.Bounds;
                    // +1 to make sure measure is done on Arrange
                    current.Measure(new Size(crect.Width + 1, crect.Height + 1));
                    // The previous call used a different constraint, so the layout system does not
                    // skip this one as unchanged, and the child ends up measured at exactly its
                    // bounds.
                    current.Measure(new Size(crect.Width, crect.Height));
                }
            }
            // Child bounds are computed only after every child has been measured, and the node's
            // image is then prepared.
            nodeInfo.ArrangeChildren();
            this.Model.Node.PrepareImage();

            return availableSize;
        }

        internal Size HandleArrangeOverride(Size finalSize)
        {
            foreach (var child in this.Model.Children)
            {
                var nodeChild = child as TreemapNode;
                if (nodeChild != null)
                {
                    var nodeInfo = nodeChild.NodeInfo;
                    // to update bounds
                    nodeChild.Arrange(nodeInfo.Bounds);
                }
                else
                {
                    var image = child as Image;
                    if (image != null)
                    {
                        // An Image child covers the whole panel, and the image-mode nodes are
                        // drawn onto it once it is arranged.
                        image.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
                        this.Model.Node.DrawImageNodes();
                    }
                }
            }
            return finalSize;
        }
    }
}
