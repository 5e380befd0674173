using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Controls.Primitives;


namespace Infragistics.Controls.Grids.Primitives
{
    /// <summary>
    /// Describes the panel for items within the <see cref="XamList"/> control.
    /// </summary>
    public class ListItemsPanel : DataControlPanel<ListItem>
    {
        #region Constants

        private const int MaxPanelHeight = 800;

        #endregion //Constants	
    
        #region Private Fields

        private double _firstVisibleItemTop = 0d;
        private bool _forceShowEntireLastItem = false;

		#endregion //Private Fields

		#region Internal Properties

		internal double FirstVisibleItemHeight { get; private set; }

		#endregion //Internal Properties

		#region Methods

		#region Public Methods

		/// <summary>
		/// Scrolls the item at the specified index into view.
		/// </summary>
		/// <param name="index">The index of the item to be scrolled into view.</param>
		public void ScrollToIndex(int index)
		{
			// A negative index scrolls to the top. An index past a known maximum scrolls to the
			// maximum, and the next measure is told to fix the value so the last item shows in
			// full.
			if (index < 0)
				this.ScrollHelper.VerticalValue = 0;
			else if (this.ScrollHelper.VerticalMax != -1 && index > this.ScrollHelper.VerticalMax)
			{
				this.ScrollHelper.VerticalValue = this.ScrollHelper.VerticalMax;
				this._forceShowEntireLastItem = true;
			}
			else
				this.ScrollHelper.VerticalValue = index;

			this.InvalidateMeasure();
		} 

		#endregion //Public Methods

		#region Infragistics Internal Methods

		#region Production Code

		/// <summary>
		/// Resolves the starting position to begin layout of items contained within the panel.
		/// </summary>
		/// <returns></returns>
		protected double ResolveTop()
		{
			return this._firstVisibleItemTop;
		}

		#endregion Production Code
		#endregion Infragistics Internal Methods

		#region Overrides

		/// <summary>
		/// Tells the grid to forget about the measure information for the panels when calling ResetCachedScrollInfo.
		/// This will allow us to scroll properly.
		/// </summary>
		public override void ResetCachedScrollInfo(bool resetVisibleItems)
		{
			base.ResetCachedScrollInfo(resetVisibleItems);

			// Offsets are cleared only when no measure is pending. Otherwise the next MeasureItems
			// recomputes them anyway.
			if (!this.MeasureCalled)
			{
				this._firstVisibleItemTop = 0d;
				this.FirstVisibleItemHeight = 0d;
			}
		}

		/// <summary>
		/// Renders the specified item within this control.
		/// </summary>
		protected override Size RenderItem(ListItem item, double availableWidth)
		{
			Size retValue = base.RenderItem(item, availableWidth);
			var control = item.Control;

			// A projection is created once per control, rotating about the left edge, because
			// ArrangeAnimateItemsIn casts Projection to PlaneProjection and sets its X offset.
			if (control.Projection == null)
			{
				control.Projection = new PlaneProjection() { CenterOfRotationX = 0 };
			}

			return retValue;
		}

		/// <summary>
		/// Called when an item is removed from the <see cref="VisibleItems"/> collection.
		/// </summary>
		protected override void ReleaseItem(ListItem item)
		{
			// The projection is cleared on release so that a recycled control does not keep a
			// leftover animation offset.
			item.Control.Projection = null;
			base.ReleaseItem(item);
		}

		/// <summary>
		/// Identifies if the panel should animate its presentation/sizing of items.
		/// </summary>
		protected override bool SupportsAnimation
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Lays out only the items in view. The integer part of VerticalValue is the first visible
		/// item's index, and the fraction is how much of that item is scrolled above the top. For
		/// example, a value of 3.25 with 80-high items shows item 3 first, with its top at -20.
		/// </summary>
		protected override Size MeasureItems(Size availableSize, int itemCount)
		{
			double totalHeight = 0;
			double availableHeight = availableSize.Height;
			double maxWidth = 0;
			// These are reset on every pass so that ArrangeItems starts from this pass's offsets
			// and not from a stale top.
			this._firstVisibleItemTop = 0d;
			this.FirstVisibleItemHeight = 0d;

			List<ListItem> itemsToCull = new List<ListItem>();

			double scrollValue = this.ScrollHelper.VerticalValue;
			int itemIndex = 0;
			int index = 0;
			double projectedLastItemHeight = 0;
			double lastMeasuredHeight = 0;
			if (this.ReverseMeasure == false)
			{
				// The cast truncates toward zero, so a value of -0.5 becomes 0 and only values of
				// -1 or less take the overscroll branch.
				itemIndex = (int)scrollValue;
				// When the value is negative the list is pulled past its start, so the first item
				// is pushed down by item 0's height for each whole step. For example, -2 with an
				// 80-high item 0 leaves an 160 gap.
				if (itemIndex < 0)
				{
					var candidate = this.Items[0];
					var itemSize = this.RenderItem(candidate, availableSize.Width);
					var deltaForNegativeScrollValues = itemSize.Height * Math.Abs(itemIndex);
					totalHeight += deltaForNegativeScrollValues;
					this._firstVisibleItemTop += deltaForNegativeScrollValues;
					itemIndex = 0;
				}
				if (itemIndex >= itemCount)
					itemIndex = itemCount - 1;

				var item = this.Items[itemIndex];
				// Reuses the controls already in view where possible, instead of releasing
				// everything on each scroll.
				if (this.VisibleItems.Count > 0)
				{
					int firstItemIndex = this.VisibleItems.IndexOf(item);
					// The same first item as before, so every current item may be reused.
					if (firstItemIndex == 0)
						itemsToCull.AddRange(this.VisibleItems);
					else
					{
						if (firstItemIndex != -1)
						{
							#region Existing item now positioned on top
							// Scrolled down: items above the new first item are released from the
							// front.
							for (int newItemIndex = firstItemIndex; newItemIndex > 0; newItemIndex--)
							{
								var itemToRemove = this.VisibleItems[0];
								this.ReleaseItem(itemToRemove);
								this.VisibleItems.RemoveAt(0);
							}
							itemsToCull.AddRange(this.VisibleItems); 
							#endregion //Existing item now positioned on top
						}
						else
						{
							#region Existing item has been scrolled away completely
							int previousCount = this.VisibleItems.Count;
							int indexOfFirstItem = this.Items.IndexOf(this.VisibleItems[0]);
							int indexOfLastItem = indexOfFirstItem + previousCount - 1;

							// Scrolled up past the whole old range, so nothing on screen can be
							// reused.
							if (indexOfLastItem < itemIndex)
							{
								foreach (var t in this.VisibleItems)
									this.ReleaseItem(t);

								this.VisibleItems.Clear();
							}
							else
							{
								//cull out the last item
								previousCount--;

								// Scrolled up partly: one old item is dropped from the end for
								// each new item that will appear above the old first item.
								int itemsToCullCount = indexOfFirstItem - itemIndex;
								for (int i = 0; i < itemsToCullCount && i < previousCount; i++)
								{
									var cullIndex = previousCount-i;
									var itemToRemove = this.VisibleItems[cullIndex];
									this.ReleaseItem(itemToRemove);
									this.VisibleItems.RemoveAt(cullIndex);
								}
							}
							// Whatever remains goes to ThrowoutUnusedItems after layout, and
							// VisibleItems is rebuilt from scratch below.
							itemsToCull.AddRange(this.VisibleItems);
							#endregion //Existing item had been scrolled away completely
						}
					}

					this.VisibleItems.Clear();
				}

				var itemSize2 = this.RenderItem(item, availableSize.Width);
				lastMeasuredHeight = itemSize2.Height;
				maxWidth = Math.Max(maxWidth, itemSize2.Width);
				totalHeight += lastMeasuredHeight;
				this.VisibleItems.Add(item);
				
				// The part of the first item that is hidden above the top is subtracted from the
				// height, so the fill loop counts only the visible height.
				var fraction = this.ScrollHelper.VerticalValue - (int)this.ScrollHelper.VerticalValue;
				projectedLastItemHeight = lastMeasuredHeight * fraction;
				totalHeight -= projectedLastItemHeight;
				this.FirstVisibleItemHeight = itemSize2.Height;
				this._firstVisibleItemTop -= projectedLastItemHeight;

				index = itemIndex + 1;

				for (; index < itemCount; index++)
				{
					if (totalHeight >= availableHeight)
						break;

					var nextItem = this.Items[index];
					var size = this.RenderItem(nextItem, availableSize.Width);
					totalHeight += size.Height;
					maxWidth = Math.Max(maxWidth, size.Width);
					this.VisibleItems.Add(nextItem);
				} 
				// The hidden part is added back, so totalHeight is the full height of the items
				// laid out when the scroll extent is computed.
				totalHeight += projectedLastItemHeight;
				itemIndex--;
			}
			else
			{
				itemsToCull.AddRange(this.VisibleItems);
				this.VisibleItems.Clear();

				itemIndex = this.ReverseRowStartIndex;
			}

			var availableRows = itemCount - this.VisibleItems.Count;

			// This estimates how far past the viewport the last rendered items reach, measured in
			// units of the first item's height. For example, with 100 items, 8 visible, 840 tall
			// in an 800 viewport and an 80-high first item, the max is 92 + 0.5 = 92.5. A zero
			// height would divide to NaN or infinity, so that case is forced to 0.
			var estimatedPartialRows = (totalHeight - availableHeight) / lastMeasuredHeight;
			if (lastMeasuredHeight == 0)
				estimatedPartialRows = 0;

			// An infinite height would give no meaningful maximum, so the previous maximum is
			// kept.
			if (!Double.IsPositiveInfinity(availableSize.Height))
			{
				this.OverrideVerticalMax = availableRows + estimatedPartialRows;
				if (this.OverrideVerticalMax < 0)
					this.OverrideVerticalMax = 0;
			}

			bool doubleMeasureCalled = false;
			// The item count changed while items were rendered, so the maximum is cleared and the
			// panel is measured again against the real count.
			if (this.Items.Count != itemCount)
			{
				this.OverrideVerticalMax = -1;
				this.MeasureCalled = false;
				this.Measure(availableSize);
				doubleMeasureCalled = true;
			}

			// Set by ScrollToIndex when the requested index was past the old maximum. The value is
			// moved to the freshly computed maximum so that the last item shows in full.
			if (this._forceShowEntireLastItem)
			{
				this._forceShowEntireLastItem = false;
				this.ScrollHelper.VerticalValue = this.OverrideVerticalMax;
				this.MeasureCalled = false;
				this.Measure(availableSize);
				doubleMeasureCalled = true;
			}

			this.ThrowoutUnusedItems(itemsToCull);

			// A nested Measure has already produced the result, so its DesiredSize is returned and
			// this pass's numbers are discarded.
			if (doubleMeasureCalled)
				return this.DesiredSize;

			double finalWidth = availableSize.Width;
			// Under an infinite width the widest item is used, and the panel is measured once
			// more. The MeasureCalledInfinite flag stops this from repeating.
			if (Double.IsPositiveInfinity(finalWidth))
			{
				finalWidth = maxWidth;
				if (this.MeasureCalledInfinite == false)
				{
					this.MeasureCalled = false;
					this.MeasureCalledInfinite = true;
					this.Measure(availableSize);
				}
			}

			// The panel always claims the whole available height. When that height is unbounded,
			// it uses the fixed cap instead.
			if (!Double.IsPositiveInfinity(availableSize.Height))
				totalHeight = availableSize.Height;
			else
				totalHeight = ListItemsPanel.MaxPanelHeight;

			if (totalHeight < 0)
				totalHeight = 0;

			return new Size(finalWidth, totalHeight);
		}

		/// <summary>
		/// Measures the elements within this panel to locate items in their proper position within the 
		/// available window.
		/// </summary>
		/// <param name="finalSize">The size available to the panel.</param>
		/// <param name="itemCount">The number of items that the ItemHelper says should be in this panel.</param>
		/// <returns></returns>
		protected override Size ArrangeItems(Size finalSize, int itemCount)
		{
			
			double running = this.ResolveTop();
			
			foreach (var item in this.VisibleItems)
			{
				var height = item.Control.DesiredSize.Height;
				running = this.ArrangeItem(item, 0, running, finalSize.Width, height, finalSize);
				Canvas.SetZIndex(item.Control, 0);
			}

			return finalSize;
		}

		/// <summary>
		/// Measures the elements within this panel to locate items in their proper position within the 
		/// available window when the control is animating items in.
		/// </summary>
		/// <param name="finalSize">The size available to the panel.</param>
		/// <param name="itemCount">The number of items that the ItemHelper says should be in this panel.</param>
		/// <returns></returns>
		protected override Size ArrangeAnimateItemsIn(Size finalSize, int itemCount)
		{
			// Items are given decreasing weights from first to last, so earlier items finish
			// sliding in before later ones. For example, with 4 items and AnimatingPercent 0.5,
			// the first item gets 1.25, which makes its offset 0.25 × width; that is clamped to 0.
			// The last item gets 0.5, which gives an offset of -0.5 × width.
			bool layoutFromStart = true;
			double running  = this.ResolveTop();
			double maxOffset = 0;
			int index=1;
			var itemCountInPanel = this.VisibleItems.Count;
			double fractionFromItem = (1d / itemCountInPanel);
			
			foreach (var item in this.VisibleItems)
			{
				var height = item.Control.DesiredSize.Height;
				running = this.ArrangeItem(item, maxOffset, running, finalSize.Width, height, finalSize);
				Canvas.SetZIndex(item.Control, 0);
				var i = index;
				if (layoutFromStart)
					i = itemCountInPanel - (index - 1);
				
				var fractionOfPanel = (double)i / (double)itemCountInPanel;
				
				var lastPercent = itemCountInPanel == 1 ? AnimatingPercent : AnimatingPercent + fractionOfPanel - fractionFromItem;

				var offset = finalSize.Width * lastPercent - finalSize.Width;
				// The offset is clamped at 0 so that no item overshoots its resting position.
				if (offset > maxOffset)
					offset = maxOffset;
				
				((PlaneProjection)item.Control.Projection).LocalOffsetX = offset;

				index++;
			}

			return finalSize;
		}

		/// <summary>
		/// Measures the elements within this panel to locate items in their proper position within the 
		/// available window when the control is animating items out.
		/// </summary>
		/// <param name="finalSize">The size available to the panel.</param>
		/// <param name="itemCount">The number of items that the ItemHelper says should be in this panel.</param>
		/// <returns></returns>
		protected override Size ArrangeAnimateItemsOut(Size finalSize, int itemCount)
		{
			double running = this.ResolveTop();
			double lastPercent = 0;

			foreach (var item in this.VisibleItems)
			{
				var height = item.Control.DesiredSize.Height;
				running = this.ArrangeItem(item, lastPercent, running, finalSize.Width, height, finalSize);
				Canvas.SetZIndex(item.Control, 0);
			}
			return finalSize;
		}

		/// <summary>
		/// Resolves the visibility of the scrollbar panel component
		/// </summary>
		/// <param name="totalItemsCount"></param>
		/// <returns></returns>
		protected override Visibility ResolveScrollBarVisibility(int totalItemsCount)
		{
			XamList list = this.Owner as XamList;
			// In Detail layout mode the scroll bar is always hidden.
			if (list != null && list.ItemsSourceInfo != null && list.ItemsSourceInfo.LayoutMode == LayoutMode.Detail)
				return Visibility.Collapsed;

			return base.ResolveScrollBarVisibility(totalItemsCount);
		}

		#endregion //Overrides 

		#endregion //Methods
	}
}
