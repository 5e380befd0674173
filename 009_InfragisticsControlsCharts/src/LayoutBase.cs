using System.Collections.Generic;
using System.Windows;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Static helpers shared by layouts: total area and spreading leftover space across a row or
    /// column.
    /// </summary>
    internal class LayoutBase
    {	
        #region Protected Methods
        /// <summary>
        /// Add up the areas of the specified items.
        /// </summary>
        /// <param name="items">Items for which to calculate the total area.</param>
        /// <returns>Total area of items.</returns>
        protected static double CalculateItemsArea(IList<TreemapNodeInfo> items, bool discardTooSmall)
        {
            // NaN and non-positive areas are skipped, and with discardTooSmall TooSmall items are
            // too. Areas 4, NaN, -1 and 6 give 10, and an empty list gives 0.
            double result = 0;
            foreach (TreemapNodeInfo item in items)
            {
                if (!discardTooSmall || item.DisplayMode != TreemapNodeDisplayMode.TooSmall)
                {
                    if (!double.IsNaN(item.Area) && item.Area > 0)
                    {
                        result += item.Area;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Increase the width of the items in the row as needed to accommodate any remaining size.
        /// </summary>
        /// <param name="row">Items to resize.</param>
        /// <param name="remainingWidth">Width left to consume.</param>
        protected static void DistributeRemainingWidth(List<TreemapNodeInfo> row, double remainingWidth)
        {
            // Do not resize if all items are too small.
            if (!IsTooSmall(row))
            {
                // Each pass gives every non-TooSmall item at most 1 unit and moves it right by
                // what earlier items received, so they stay adjacent. The loop ends because
                // IsTooSmall guarantees one item that takes width. Widths 10, 10, 10 at X 0, 10,
                // 20 with 2.5 left become 11, 11, 10.5 at X 0, 11, 22.
                while (remainingWidth > 0)
                {
                    // This is used to move resulting items so there are no gaps.
                    double validHeightChangedSoFar = 0;
                    foreach (TreemapNodeInfo item in row)
                    {
                        if (item.DisplayMode != TreemapNodeDisplayMode.TooSmall)
                        {         
                            if (remainingWidth > 0)
                            {
                                // The step is capped at 1 so leftover space spreads across items
                                // instead of going to the first one.
                                double heightTodistribute = remainingWidth > 1 ? 1 : remainingWidth;

                                // Increase display size and area.
                                item.Bounds = new Rect(
                                   item.Bounds.X + validHeightChangedSoFar,
                                   item.Bounds.Y,
                                   item.Bounds.Width + heightTodistribute,
                                   item.Bounds.Height);

                                remainingWidth -= heightTodistribute;
                                validHeightChangedSoFar += heightTodistribute;
                            }
                            else
                            {
                                // shift
                                item.Bounds = new Rect(
                                    item.Bounds.X + validHeightChangedSoFar,
                                    item.Bounds.Y,
                                    item.Bounds.Width,
                                    item.Bounds.Height);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Increase the height of the items in the column as needed to accommodate any remaining size.
        /// </summary>
        /// <param name="column">Items to resize.</param>
        /// <param name="remainingHeight">Height left to consume.</param>
        protected static void DistributeRemainingHeight(List<TreemapNodeInfo> column, double remainingHeight)
        {
            // Do not resize if all items are too small.
            if (!IsTooSmall(column))
            {
                // Same as the width case on the Y axis: at most 1 unit per item per pass, with
                // later items moved down to close gaps.
                while (remainingHeight > 0)
                {
                    // This is used to move resulting items so there are no gaps.
                    
                    double validHeightChangedSoFar = 0;
                    foreach (TreemapNodeInfo item in column)
                    {
                        if (item.DisplayMode != TreemapNodeDisplayMode.TooSmall)
                        {
                            if (remainingHeight > 0)
                            {
                                double heightTodistribute = remainingHeight > 1 ? 1 : remainingHeight;

                                // Increase display size and area.
                                item.Bounds = new Rect(
                                   item.Bounds.X,
                                   item.Bounds.Y + validHeightChangedSoFar,
                                   item.Bounds.Width,
                                   item.Bounds.Height + heightTodistribute);

                                remainingHeight -= heightTodistribute;
                                validHeightChangedSoFar += heightTodistribute;
                            }
                            else
                            {
                                // shift
                                item.Bounds = new Rect(
                                    item.Bounds.X,
                                    item.Bounds.Y + validHeightChangedSoFar,
                                    item.Bounds.Width,
                                    item.Bounds.Height);
                            }

                        }
                        
                    }
                }
            }
        }

        #endregion Protected Methods

        #region Private Methods
        /// <summary>
        /// Determines whether all of the specified items are too small.
        /// </summary>
        /// <param name="items">Items to test.</param>
        /// <returns><b>true</b> if every item is considered too small; otherwise, <b>false</b>.</returns>
        private static bool IsTooSmall(List<TreemapNodeInfo> items)
        {
           
            // Also returns true for an empty list, so the distribute methods leave an empty row or
            // column alone.
            foreach (TreemapNodeInfo item in items)
            {
                if (item.DisplayMode != TreemapNodeDisplayMode.TooSmall)
                    return false;
            }
            return true;

           
        }
        #endregion // Private Methods
    }
}
