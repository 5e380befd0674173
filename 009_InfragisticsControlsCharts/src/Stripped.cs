using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Strip layout: the children keep their source order and are cut into strips, rows stacked
	/// top to bottom for a horizontal LayoutOrientation and columns left to right for a vertical one.
	/// A strip takes the next child while that lowers the strip's average aspect ratio.
	/// </summary>
	internal class Stripped : LayoutBase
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

			double horizontalPadding = padding.Left + padding.Right;
			double verticalPadding = padding.Top + padding.Bottom;

			if (horizontalPadding >= container.Width ||
				verticalPadding >= container.Height)
			{
				foreach (TreemapNodeInfo item in node.Children)
				{
					item.DisplayMode = TreemapNodeDisplayMode.TooSmall;
				}
				return;
			}

			container.X += padding.Left;
			container.Width -= horizontalPadding;
			container.Y += padding.Top;
			container.Height -= verticalPadding;

			Squarified.DetermineTooSamllItems(node.Children, container);
			double totalArea = CalculateItemsArea(node.Children, true);
			bool rows = treemap.LayoutOrientation == Orientation.Horizontal;
			double stripLength = rows ? container.Width : container.Height;
			double pixelsPerArea = container.Width * container.Height / totalArea;

			List<TreemapNodeInfo> strip = new List<TreemapNodeInfo>();
			foreach (TreemapNodeInfo element in node.Children)
			{
				if (element.DisplayMode != TreemapNodeDisplayMode.TooSmall && !double.IsNaN(element.Area))
				{
					double ratio = AverageRatio(strip, stripLength, pixelsPerArea);
					strip.Add(element);
					if (AverageRatio(strip, stripLength, pixelsPerArea) > ratio)
					{
						strip.RemoveAt(strip.Count - 1);
						AddStrip(strip, rows, ref container, ref totalArea);
						strip.Add(element);
					}
				}
			}
			AddStrip(strip, rows, ref container, ref totalArea);
		}

		/// <summary>
		/// The mean over the strip's cells of their long side over their short side, for a strip
		/// that spans stripLength. An empty strip gives double.MaxValue.
		/// </summary>
		private static double AverageRatio(List<TreemapNodeInfo> strip, double stripLength, double pixelsPerArea)
		{
			if (strip.Count == 0)
			{
				return double.MaxValue;
			}

			double sum = 0;
			foreach (TreemapNodeInfo item in strip)
			{
				sum += item.Area * pixelsPerArea;
			}

			double thickness = sum / stripLength;
			double ratios = 0;
			foreach (TreemapNodeInfo item in strip)
			{
				double length = item.Area * pixelsPerArea / thickness;
				ratios += Math.Max(length / thickness, thickness / length);
			}
			return ratios / strip.Count;
		}

		/// <summary>
		/// The strip's thickness is its share of the remaining area. The cells are floored along the
		/// strip and the leftover pixels handed out afterwards.
		/// </summary>
		private static void AddStrip(List<TreemapNodeInfo> strip, bool rows, ref Rect container, ref double remainingArea)
		{
			double stripArea = CalculateItemsArea(strip, true);
			if (stripArea <= 0)
			{
				return;
			}

			if (rows)
			{
				double height = Math.Round(stripArea / remainingArea * container.Height);
				double left = container.X;
				foreach (TreemapNodeInfo node in strip)
				{
					node.Bounds = new Rect(left, container.Y, Math.Floor(node.Area / stripArea * container.Width), height);
					node.DetermineDisplayMode();
					left += node.Bounds.Width;
				}
				DistributeRemainingWidth(strip, container.Right - left);

				container.Y += height;
				container.Height = Math.Max(0, container.Height - height);
			}
			else
			{
				double width = Math.Round(stripArea / remainingArea * container.Width);
				double top = container.Y;
				foreach (TreemapNodeInfo node in strip)
				{
					node.Bounds = new Rect(container.X, top, width, Math.Floor(node.Area / stripArea * container.Height));
					node.DetermineDisplayMode();
					top += node.Bounds.Height;
				}
				DistributeRemainingHeight(strip, container.Bottom - top);

				container.X += width;
				container.Width = Math.Max(0, container.Width - width);
			}

			remainingArea -= stripArea;
			strip.Clear();
		}
	}
}
