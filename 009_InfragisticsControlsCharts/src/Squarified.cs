/*
 * Arranges a node's children as near-square rectangles, after the same depth and padding checks as
 * the strip layout. Children under about 9 pixels are hidden. The rest are taken from largest area
 * down and gathered into a row while each addition improves the row's worst aspect ratio. When it
 * stops improving, AddItems lays that row along the shorter side of the free rectangle, shrinks
 * the rectangle and remaining area, and clears the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	internal class Squarified : LayoutBase
	{
		internal static void ArrangeTreemapNode(XamTreemap treemap, TreemapNodeInfo node)
		{
			int rootLevel = treemap.CalculateRootLevel();

			if (treemap.ShowingDepth >= 0 && node.Level - rootLevel >= treemap.ShowingDepth)
			{
				foreach (TreemapNodeInfo item in node.Children)
				{
					item.DisplayMode = TreemapNodeDisplayMode.TooDeep;
				}

				return;
			}

			Thickness padding = node.Node != null ? node.Node.Padding : new Thickness(4);
			Rect container = new Rect(0, 0, node.Bounds.Width, node.Bounds.Height);

			double doublePadding = padding.Left + padding.Right;
			double tripplePadding = padding.Top + padding.Bottom;

			if (doublePadding >= container.Width ||
				tripplePadding >= container.Height)
			{
				foreach (TreemapNodeInfo item in node.Children)
				{
					item.DisplayMode = TreemapNodeDisplayMode.TooSmall;
				}
				return;
			}

			container.X += padding.Left;
			container.Width -= doublePadding;
			container.Y += padding.Top;
			container.Height -= tripplePadding;

			List<TreemapNodeInfo> row = new List<TreemapNodeInfo>();
			DetermineTooSamllItems(node.Children, container);
			double totalArea = CalculateItemsArea(node.Children, true);

			// Pixels per unit of item area, converting item areas into pixel areas for WorstRatio.
			double containerPixieArea = container.Width * container.Height / totalArea; // Pix^2 / Area of all items in rect -> Area in pixels / Area of element

			List<TreemapNodeInfo> orderedChildren = new List<TreemapNodeInfo>(node.Children);
			orderedChildren = orderedChildren.OrderByDescending(el=>el.Area).ToList();

			foreach (TreemapNodeInfo element in orderedChildren)
			{
				if (element.DisplayMode != TreemapNodeDisplayMode.TooSmall && !double.IsNaN(element.Area))
				{
					double width = Math.Min(container.Width, container.Height);

					// An empty row scores double.MaxValue, so the first candidate always joins;
					// later a candidate that does not lower the worst ratio closes the row and
					// starts the next.
					double worstRatio = WorstRatio(row, width, containerPixieArea);
					row.Add(element);
					double worstRatioWithNewElementIncluded = WorstRatio(row, width, containerPixieArea);

					if (worstRatio <= worstRatioWithNewElementIncluded)
					{
						row.RemoveAt(row.Count - 1);
						AddItems(treemap, row, ref container, ref totalArea);
						row.Add(element);
					}
				}
			}
			// The loop only closes a row when a later element breaks it, so the last row is placed
			// here.
			AddItems(treemap, row, ref container, ref totalArea);
		}

		/// <summary>
		/// Returns the worse of the row's two extreme aspect ratios when laid along layoutSize
		/// pixels; one 100-pixel item on a 10-pixel side gives 1, a square, and larger values mean
		/// thinner rectangles.
		/// </summary>
		private static double WorstRatio(List<TreemapNodeInfo> items, double layoutSize, double sizeCoef)
		{
			if (items.Count == 0)
			{
				return double.MaxValue;
			}

			double sum = 0;
			double minArea = double.MaxValue;
			double maxArea = double.MinValue;

			//calculate the pix surface for each area
			foreach (TreemapNodeInfo item in items)
			{
				double area = item.Area * sizeCoef;  //number of pixies
				if (minArea > area)
				{
					minArea = area;
				}
				if (maxArea < area)
				{
					maxArea = area;
				}

				sum += area;
			}

			double rl = (layoutSize * layoutSize * maxArea) / (sum * sum);
			double rg = (sum * sum) / (layoutSize * layoutSize * minArea);

			return Math.Max(rl, rg);
		}

		private static void AddItems(XamTreemap treemap, List<TreemapNodeInfo> items, ref Rect container, ref double remainingArea)
		{
			if (items.Count < 1)
			{
				return;
			}

			double rowArea = 0;
			for (int i = 0; i < items.Count; i++)
			{
				rowArea += items[i].Area;
			}

			if (rowArea <= 0)
			{
				return;
			}
			
			// A wider container gets a column at its left edge, a taller or square one a row along
			// its top.
			if (container.Width > container.Height)
			{
				AddColumn(treemap, items, rowArea, ref container, ref remainingArea);
			}
			else
			{
				AddRow(treemap, items, rowArea, ref container, ref remainingArea);
			}
		}

		/// <summary>
		/// Row thickness is its share of the remaining area applied to the container height, and
		/// widths are floored: remaining area 10, row area 4, height 50 and width 30 give items of
		/// area 3 and 1 height 20 and widths 22 and 7, leaving 1 pixel for
		/// DistributeRemainingWidth.
		/// </summary>
		private static void AddRow(XamTreemap treemap, List<TreemapNodeInfo> row, double rowArea, ref Rect container, ref double remainingArea)
		{
			double height = Math.Round(rowArea / remainingArea * container.Height);
			double left = container.X;

			for (int i = 0; i < row.Count; i++)
			{
				TreemapNodeInfo node = row[i];

				if (container.Right >= left)
				{
					double width = Math.Floor(node.Area / rowArea * container.Width);
					Rect childBounds = new Rect(left, container.Y, width, height);

					node.Bounds = childBounds;
					node.DetermineDisplayMode();
					left += childBounds.Width;
				}
			}

			DistributeRemainingWidth(row, container.Right - left);

			container.Y += height;

			if (container.Height < height)
			{
				container.Height = 0;
			}
			else
			{
				container.Height -= height;
			}

			// Lowering remainingArea keeps the next strip's share relative to what is unplaced;
			// clearing empties the caller's row list, which the loop then refills.
			remainingArea -= rowArea;
			row.Clear();
		}

		/// <summary>
		/// Same as AddRow but for a column at the left edge, moving the container right and never
		/// narrowing it below zero.
		/// </summary>
		private static void AddColumn(XamTreemap treemap, List<TreemapNodeInfo> column, double columnArea, ref Rect container, ref double remainingArea)
		{
			double width = Math.Round(columnArea / remainingArea * container.Width);
			double top = container.Y;

			for (int i = 0; i < column.Count; i++)
			{
				TreemapNodeInfo node = column[i];

				if (container.Bottom >= top)
				{
					double height = Math.Floor(node.Area / columnArea * container.Height);
					Rect childBounds = new Rect(container.X, top, width, height);

					node.Bounds = childBounds;
					node.DetermineDisplayMode();
					top += childBounds.Height;
				}
			}

			DistributeRemainingHeight(column, container.Bottom - top);

			container.X += width;
			if (container.Width < width)
			{
				container.Width = 0;
			}
			else
			{
				container.Width -= width;
			}

			remainingArea -= columnArea;
			column.Clear();
		}

		internal static void DetermineTooSamllItems(IList<TreemapNodeInfo> items, Rect container)
		{
			double area = CalculateItemsArea(items, false);
			// The share of the container that 9 pixels represent; in a 100 by 100 container it is
			// 0.0009, so a child with share 0.0005 is TooSmall.
			double pixel = 9 / (container.Width * container.Height);

			foreach (TreemapNodeInfo element in items)
			{
				if ((element.Area / area) < pixel)
				{
					element.DisplayMode = TreemapNodeDisplayMode.TooSmall;
				}
				else
				{
					element.DisplayMode = TreemapNodeDisplayMode.UIElement;
				}
			}
		}
	}
}
