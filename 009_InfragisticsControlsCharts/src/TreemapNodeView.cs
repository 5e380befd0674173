/*
 * Holds the drawing and layout work for one TreemapNode, which it reaches through Model. The
 * node's constructor creates it, then calls OnInit. SetStyle and ArrangeNode update the node's
 * style, text, tool tip and measure. DrawImageNodes walks the children shown in Image mode,
 * recursing into their descendants with a running offset. It draws each one as a rectangle
 * straight into the node's WriteableBitmap: DrawRectangle turns bounds into inclusive pixel
 * corners, then DrawFrame writes the outline and DrawFill the interior as packed ARGB ints.
 * GetChildren lists the TreemapNode elements in the node's NodesPanel.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
    internal class TreemapNodeView
    {
        [Weak]
        internal TreemapNode Model { get; set; }

        internal TreemapNodeView( TreemapNode model )
        {
            this.Model = model;
        }

        /// <summary>
        /// Empty hook that the TreemapNode constructor calls right after OnViewCreated, so a
        /// derived view can run setup once Model is set.
        /// </summary>
        internal virtual void OnInit()
        {
        }

        /// <summary>
        /// TreemapNode.CreateImage passes the node's bounds truncated to whole pixels, so a width
        /// of 99.8 gives a 99-pixel bitmap.
        /// </summary>
        internal virtual WriteableBitmap CreateImage( int width, int height )
        {
            return new WriteableBitmap(width, height);
        }

        /// <summary>
        /// With a NodeBinder, style, text and tool tip come from the binder for the node's
        /// DataContext. The tool tip goes through the ToolTip property, which hands it on to
        /// ToolTipService. Without a binder the treemap's DefaultStyle is used and text and tool tip are
        /// cleared. ClearValue lets the default style apply.
        /// </summary>
        internal void SetStyle( TreemapNode node )
        {
             if (node.NodeInfo.NodeBinder != null)
             {
                 if (node.NodeInfo.NodeBinder.NodeStyle != null)
                 {
                     node.Style = node.NodeInfo.NodeBinder.NodeStyle;
                 }
                 else
                 {
                     node.ClearValue(TreemapNode.StyleProperty);
                 }
                 node.Text = node.NodeInfo.NodeBinder.RetrieveText(node.NodeInfo.DataContext);
                 node.ToolTip = node.NodeInfo.NodeBinder.RetrieveToolTip(node.NodeInfo.DataContext);
             }
             else
             {
                 if (node.NodeInfo.Treemap.DefaultStyle != null)
                 {
                     node.Style = node.NodeInfo.Treemap.DefaultStyle;
                 }
                 else
                 {
                     node.ClearValue(TreemapNode.StyleProperty);
                 }
                 node.Text = null;
                 node.ToolTip = null;
             }
        }

        internal void ArrangeNode( TreemapNode node )
        {
            if (node.NodesPanel != null)
            {
                // Invalidating the panel makes its children measure again even when the node's own
                // size has not changed, since Measure with an unchanged size on a valid element
                // does no work.
                node.NodesPanel.InvalidateMeasure();
            }
            node.Measure(new Size(node.NodeInfo.Bounds.Width, node.NodeInfo.Bounds.Height));
        }

        internal void DrawImageNodes( TreemapNodeInfo node, bool arranged, Point offset, WriteableBitmap writeableBitmap )
        {
            bool hasChildren = false;
            // The top-level call from TreemapNode passes true because AddChildren has already
            // arranged the children. Recursive calls arrange the children here and draw only if at
            // least one of them is in Image mode.
            if (arranged)
            {
                hasChildren = true;
            }
            else
            {
                node.ArrangeChildren();
                foreach (TreemapNodeInfo child in node.Children)
                {
                    if (child.DisplayMode == TreemapNodeDisplayMode.Image)
                    {
                        hasChildren = true;
                    }
                }
            }
            if (!hasChildren)
                return;

            SolidColorBrush fillBrush;
            Point childOffset;
            Rect offsetBounds;
            foreach (TreemapNodeInfo child in node.Children)
            {
                if (child.DisplayMode == TreemapNodeDisplayMode.Image)
                {
                    // The fill is always fully transparent, which packs to the int 0, so the
                    // interior pixels are cleared rather than painted.
                    fillBrush = null;
                    if (fillBrush == null)
                    {
                        fillBrush = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
                    }
                    // Child bounds are relative to the parent, so the accumulated offset places
                    // them in bitmap space. A child at (5,3) under an offset of (10,20) is drawn
                    // at (15,23), and its own children then use (15,23) as their offset.
                    offsetBounds = new Rect(child.Bounds.X + offset.X,
                        child.Bounds.Y + offset.Y,
                        child.Bounds.Width,
                        child.Bounds.Height);

                    DrawRectangle(writeableBitmap, offsetBounds, fillBrush.Color, System.Windows.Media.Colors.Black);
                    childOffset = new Point(offset.X + child.Bounds.X, offset.Y + child.Bounds.Y);

                    if (child.Children.Count > 0)
                    {
                        DrawImageNodes(child, false, childOffset, writeableBitmap);
                    }
                }
            }
        }

        private void DrawRectangle(WriteableBitmap writeableBitmap, Rect rect, Color fillColor, Color strokeColor)
        {
            // Draw frame
            int x1 = (int)Math.Round(rect.Left);
            int y1 = (int)Math.Round(rect.Top);
            // The right and bottom corners are inclusive pixel indexes: Left 2 with Width 4 gives
            // x1 = 2 and x2 = 5.
            int x2 = (int)Math.Round(rect.Left + rect.Width - 1);
            int y2 = (int)Math.Round(rect.Top + rect.Height - 1);
            // Packs the color as A<<24 | R<<16 | G<<8 | B. Opaque black becomes 0xFF000000.
            DrawFrame(writeableBitmap, x1, y1, x2, y2, strokeColor.A << 24 | strokeColor.R << 16 | strokeColor.G << 8 | strokeColor.B);
            // The fill runs after the frame and touches only pixels strictly inside it, so the
            // outline stays intact.
            DrawFill(writeableBitmap, x1, y1, x2, y2, fillColor.A << 24 | fillColor.R << 16 | fillColor.G << 8 | fillColor.B);
        }

        /// <summary>
        /// Indexes the pixel array as row * PixelWidth + column with no bounds checks, so every
        /// corner must lie inside the bitmap.
        /// </summary>
        private void DrawFrame(WriteableBitmap bmp, int x1, int y1, int x2, int y2, int color)
        {
            int w = bmp.PixelWidth;
            int[] pixels = bmp.Pixels;

            int v1 = y1 * w;
            int v2 = y2 * w;

            int p = v2 + x1; // bottom left
            int q = v1 + x2;  // top right 
            int r = v1 + x1; // top left
            // One pass writes the top row from r and the bottom row from p in step, leaving p one
            // past the bottom-right pixel.
            for (int i = r; i <= q; i++)
            {
                pixels[i] = color; // top
                pixels[p] = color; // bottom
                p++;
            }

            // q moves to the left edge of the row under the top, end to the right edge of that
            // row, and p back up one row. The loop therefore stops before the bottom row: with y1
            // = 0 and y2 = 3 it draws rows 1 and 2.
            q = r + w;
            p -= w;
            int end = v1 + x2 + w;

            // left and right
            while (end < p)
            {
                pixels[end] = color;
                pixels[q] = color;
                q += w;
                end += w;
            }
        }

        private void DrawFill(WriteableBitmap bmp, int x1, int y1, int x2, int y2, int color)
        {
             int w = bmp.PixelWidth;
             int[] pixels = bmp.Pixels;

            // Bounds are exclusive on both ends, so a rectangle two pixels wide or tall gets no
            // fill.
            for (int y = y1 + 1; y < y2; y++)
            {
                int v = y * w;
                for (int x = x1 + 1; x < x2; x++)
                {
                    int p = v + x;
                    pixels[p] = color;
                }
            }
        }
        /// <summary>
        /// Get the children of this node.
        /// </summary>
        public List<TreemapNode> GetChildren()
        {
            // A new list is built on each call. Non-node children, such as the Image that
            // TreemapNode adds, are skipped, and the list is empty while NodesPanel is null.
            List<TreemapNode> childrenList = new List<TreemapNode>();
            if (Model.NodesPanel != null)
            {
                TreemapNode childNode;
                foreach (UIElement child in Model.NodesPanel.Children)
                {
                    childNode = child as TreemapNode;
                    if (childNode != null)
                    {
                        childrenList.Add(childNode);
                    }
                }
            }
            return childrenList;
        }
    }
}
