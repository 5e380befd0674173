/*
 * Lays out a node's children as full-width or full-height strips, each sized by its share of the
 * area, with the strip direction alternating by tree level. ArrangeTreemapNode first stops at the
 * depth limit or when padding leaves no room. It then marks too-small children, rescuing the
 * biggest ones if every child was marked. Each remaining child is placed after the previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	internal class SliceAndDice : LayoutBase
	{
		public static object List { get; set; }

		internal static void ArrangeTreemapNode(XamTreemap treemap, TreemapNodeInfo node)
		{
			int level = treemap.CalculateRootLevel();

			// A negative ShowingDepth means no limit; otherwise children of a node that many
			// levels below the root level become TooDeep and get no bounds.
			if (treemap.ShowingDepth >= 0 && node.Level - level >= treemap.ShowingDepth)
			{
				foreach (TreemapNodeInfo item in node.Children)
				{
					item.DisplayMode = TreemapNodeDisplayMode.TooDeep;
				}

				return;
			}

			// Positions start from padding offsets at zero, so child bounds are relative to the
			// node itself.
			Size nodeSize = new Size(node.Bounds.Width, node.Bounds.Height);
			Thickness padding = node.Node != null ? node.Node.Padding : new Thickness(4);
			Orientation layoutDirection = DetermineLayoutDirection(node);

			double doublePadding = padding.Left + padding.Right;
			double tripplePadding = padding.Top + padding.Bottom;
			double startX = 0;
			double startY = 0;

			if (doublePadding >= nodeSize.Width ||
				tripplePadding >= nodeSize.Height)
			{
				foreach (TreemapNodeInfo item in node.Children)
				{
					item.DisplayMode = TreemapNodeDisplayMode.TooSmall;
				}
				return;
			}

			startX += padding.Left;
			nodeSize.Width -= doublePadding;
			startY += padding.Top;
			nodeSize.Height -= tripplePadding;
			bool allTooSmall;
			DetermineTooSmallItems(node.Children, nodeSize, out allTooSmall);
			
			if (allTooSmall)
			{
				DetermineBiggestItems(node.Children, nodeSize);
			}			

			double totalArea = CalculateItemsArea(node.Children, true);
			double remainingLength = layoutDirection == Orientation.Vertical ? nodeSize.Height : nodeSize.Width;

			Rect childBounds = new Rect();
			foreach (TreemapNodeInfo element in node.Children)
			{
				if (element.DisplayMode != TreemapNodeDisplayMode.TooSmall)
				{
					if (double.IsNaN(element.Area))
					{
						continue;
					}

					if (totalArea <= 0 || remainingLength <= 0)
					{
						break;
					}

					// Each share is taken of the area not yet placed and applied to the length not
					// yet used, so rounding does not pile up: length 100 and three areas of 1
					// against a totalArea of 3 give strips of 33, 34 and 33.
					double portionLength = element.Area / totalArea;

					childBounds.X = startX;
					childBounds.Y = startY;

					if (layoutDirection == Orientation.Vertical)
					{
						childBounds.Width = nodeSize.Width;
						childBounds.Height = Math.Round(remainingLength * portionLength);
					}
					else
					{
						childBounds.Width = Math.Round(remainingLength * portionLength);
						childBounds.Height = nodeSize.Height;
					}

					element.Bounds = childBounds;
					element.DetermineDisplayMode();

					if (layoutDirection == Orientation.Vertical)
					{
						startY += childBounds.Height;
						remainingLength -= childBounds.Height;
					}
					else
					{
						startX += childBounds.Width;
						remainingLength -= childBounds.Width;
					}

					totalArea -= element.Area;
				}
			}
		}

		/// <summary>
		/// Even levels follow LayoutOrientation and odd levels use the other direction, so nested
		/// strips alternate.
		/// </summary>
		internal static Orientation DetermineLayoutDirection(TreemapNodeInfo node)
		{
			Orientation direction = Orientation.Vertical;

			if (node.Treemap.LayoutOrientation == Orientation.Vertical)
			{
				direction = node.Level % 2 == 0 ? Orientation.Vertical : Orientation.Horizontal;
			}
			else
			{
				direction = node.Level % 2 == 0 ? Orientation.Horizontal : Orientation.Vertical;
			}

			return direction;
		}

		/// <summary>
		/// A child is TooSmall when its share of the summed area times the shorter side rounds
		/// below 3; area 1 of 100 on a 200-pixel side gives 2. allTooSmall stays true only if no
		/// child passes.
		/// </summary>
		private static void DetermineTooSmallItems(IList<TreemapNodeInfo> items, Size availableSize, out bool allTooSmall)
		{
			allTooSmall = true;
			double area = CalculateItemsArea(items, false);
			double width = Math.Min(availableSize.Width, availableSize.Height);

			foreach (TreemapNodeInfo element in items)
			{
				if (Math.Round((element.Area / area) * (width)) < 3)
				{
					element.DisplayMode = TreemapNodeDisplayMode.TooSmall;
				}
				else
				{
					allTooSmall = false;
					element.DisplayMode = TreemapNodeDisplayMode.UIElement;
				}
			}
		}

		/// <summary>
		/// Walks children from largest area down with a running sum and shows each until its area
		/// over that sum times the shorter side drops below 3; areas 50, 30 and 20 on a 10-pixel
		/// side give 10, 3.75 and 2, so two are shown.
		/// </summary>
		private static void DetermineBiggestItems(IList<TreemapNodeInfo> items, Size availableSize)
		{
			List<TreemapNodeInfo> list = new List<TreemapNodeInfo>();
			list.AddRange(items);

			IOrderedEnumerable<TreemapNodeInfo> orderedChildren = list.OrderByDescending(el => el.Area);

			double addedItems = 0;
			double width = Math.Min(availableSize.Width, availableSize.Height);

			foreach (TreemapNodeInfo element in orderedChildren)
			{
				if (!double.IsNaN(element.Area))
				{
					addedItems += element.Area;

					if (element.Area / addedItems * width < 3)
					{
						break;
					}

					element.DisplayMode = TreemapNodeDisplayMode.UIElement;
				}
			}
		}
	}
}
