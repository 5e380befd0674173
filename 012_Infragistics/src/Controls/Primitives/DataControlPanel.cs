/*
 * Base panel that lays out the owner's flattened data items. Subclasses place the items through
 * MeasureItems and ArrangeItems, while this class runs render adorners around each item, attaches
 * and releases recycled elements, and updates the vertical scroll bar. MeasureOverride sets
 * MeasureCalled and ArrangeOverride clears it, so scroll-cache resets only take effect between
 * layout passes. Elements that are released, could not be released, or are recently available get
 * arranged into an off-screen empty rectangle instead of being removed. An optional in/out
 * animation drives repeated arrange passes until its progress reaches 1.0.
 */
using Infragistics.Collections;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Xml.Schema;

namespace Infragistics.Controls.Primitives
{
	/// <summary>
	/// A custom <see cref="System.Windows.Controls.Panel"/> that lays out a <see cref="DataControlBase&lt;T&gt;"/>'s items.
	/// </summary>
	public abstract class DataControlPanel<T> : Panel where T : Infragistics.DataItem
	{
		/// <summary>
		/// Assigned as the panel's Clip in the constructor and resized to finalSize on every
		/// arrange, so children outside the panel's bounds are not drawn.
		/// </summary>
		private RectangleGeometry _clipRG;
		private Collection<T> _visibleItems;
		/// <summary>
		/// Items whose element the recycling manager refused to release; the next ArrangeOverride
		/// moves their elements to the hidden rectangle and then empties this list.
		/// </summary>
		private Collection<T> _nonReleasedItems;
		/// <summary>
		/// Elements that were arranged to the hidden rectangle but did not report ArrangeRaised;
		/// each arrange pass tries them again.
		/// </summary>
		private List<FrameworkElement> _notVisibleAndNotArrangedItems;

		// Animation fields
		Animation _arrangeAnimation;
		/// <summary>
		/// Direction of the current animation: ArrangeOverride calls ArrangeAnimateItemsIn when
		/// true and ArrangeAnimateItemsOut when false.
		/// </summary>
		private bool _animatingIN;

		/// <summary>
		/// Returns the <see cref="DataControlPanel&lt;T&gt;"/>'s <see cref="Infragistics.DataItem" /> collection.
		/// </summary>
		protected Infragistics.Collections.FlatItemsCollection<T> Items
		{
			get
			{
				return this.Owner.FlattenedItems;
			}
		}

		#region Methods

		#region Public

		#endregion // Public

		#region Protected

		/// <summary>
		/// Override method for the inheriting classes to provide custom measurement logic for the items, and then call <see cref="RenderItem()"/>.
		/// </summary>
		/// <param name="availableSize">The available size that the <see cref="Panel"/> can give to its items.</param>
		protected abstract Size MeasureItems(Size availableSize, int itemCount);

		/// <summary>
		/// Clearing MeasureCalled first is what lets ResetCachedScrollInfo below actually reset the
		/// cached maxima.
		/// </summary>
		public void ResetItems(bool releaseAll)
		{
			this.MeasureCalled = false;

			foreach (T item in this.VisibleItems)
			{
				this.ReleaseItem(item);
			}

			if (releaseAll)
				Infragistics.RecyclingManager.Manager.ReleaseAll(this);

			foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
			{
				adorner.Reset();
			}

			this.ResetCachedScrollInfo(false);

			this.VisibleItems.Clear();
		}

		public virtual void ResetCachedScrollInfo(bool resetVisibleItems)
		{
			// MeasureCalled is true only from MeasureOverride until the next ArrangeOverride, so a
			// call in the middle of a layout pass changes nothing.
			if (this.MeasureCalled == false)
			{
				this.OverrideVerticalMax = -1;
				this.OverrideHorizontalMax = -1;

				if (resetVisibleItems)
				{
					// The release is deferred: MeasureOverride sees this flag, releases and clears
					// the visible items, then lowers the flag.
					this._onNextMeasureReleaseVisibleItems = true;
				}
			}
		}

		/// <summary>
		/// Widest desired width seen across RenderItem calls; it is only ever raised.
		/// </summary>
		double _maximumItemWidth;

		/// <summary>
		/// Override method for the inheriting classes to provide custom arrangement logic for the items, and then call <see cref="ArrangeItem()"/>.
		/// </summary>
		/// <param name="finalSize">The size that was calculated in <see cref="DataControlPanel&lt;T&gt;.ArrangeOverride()"/></param>
		protected abstract Size ArrangeItems(Size finalSize, int itemCount);

		/// <summary>
		/// IsAnimatedOut is set even without animation support; once no animation is running,
		/// ArrangeOverride then skips ArrangeItems.
		/// </summary>
		public virtual void NavigateAway()
		{
			if (this.SupportsAnimation)
			{
				this.IsAnimating = true;
				_arrangeAnimation.Play();

				this._animatingIN = false;
			}
			this.IsAnimatedOut = true;

			InvalidateArrange();
		}

		/// <summary>
		/// Mirrors NavigateAway, but animates in and clears IsAnimatedOut so normal arrangement
		/// resumes.
		/// </summary>
		public virtual void NavigateBack()
		{
			if (this.SupportsAnimation)
			{
				this.IsAnimating = true;
				_arrangeAnimation.Play();

				this._animatingIN = true;
			}
			this.IsAnimatedOut = false;

			InvalidateArrange();
		}

		/// <summary>
		/// The returned height includes adorner space around the element, but the width is the
		/// element's alone; e.g. 10 before, a 30-high element and 5 after give height 45. The
		/// infinite height lets the element report its natural height.
		/// </summary>
		protected virtual Size RenderItem(T item, double availableWidth)
		{
			double height = 0;
			foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
			{
				height += adorner.MeasureBeforeItem(item);
			}

			if (item.AttachedElement == null)
			{
				// Items without an element get one from the recycling manager before they are
				// measured.
				Infragistics.RecyclingManager.Manager.AttachElement(item, this);
			}
			item.AttachedElement.Measure(new Size(availableWidth, double.PositiveInfinity));
			_maximumItemWidth = Math.Max(_maximumItemWidth, item.AttachedElement.DesiredSize.Width);

			height += item.AttachedElement.DesiredSize.Height;

			foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
			{
				height += adorner.MeasureAfterItem(item);
			}

			return new Size(item.AttachedElement.DesiredSize.Width, height);
		}

		/// <summary>
		/// Returns the top for the next item. With top 100, a 10 before-adorner, height 30 and a 5
		/// after-adorner, the element is placed at 110 and 145 is returned. The height argument
		/// should be the element's own height, not RenderItem's total.
		/// </summary>
		protected double ArrangeItem(T item, double left, double top, double width, double height, Size finalSize)
		{
			foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
			{
				top += adorner.ArrangeBeforeItem(item, top, finalSize);
			}
			item.AttachedElement.Arrange(new Rect(left, top, width, height));

			top += height;

			foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
			{
				top += adorner.ArrangeAfterItem(item, top, finalSize);
			}

			return top;
		}

		protected virtual void UpdateScrollInfo(int totalItemsCount, double finalWidth)
		{
			ScrollBar verticalBar = this.Owner.VerticalScrollBar;
			if (verticalBar != null)
			{
				verticalBar.Value = this.Owner.ScrollHelper.VerticalValue;
				// Subclasses fill in OverrideVerticalMax during measure; -1 means it has not been
				// computed since the last reset.
				verticalBar.Maximum = this.OverrideVerticalMax;
				// The scroll range counts items rather than pixels: a viewport of 1, a large
				// change of one page of visible items and a small change of 0.1.
				verticalBar.ViewportSize = 1;
				verticalBar.LargeChange = this.VisibleItems.Count;
				verticalBar.SmallChange = verticalBar.ViewportSize / 10;
				verticalBar.Visibility = this.ResolveScrollBarVisibility(totalItemsCount);
			}

			this.Owner.ScrollHelper.VerticalMax = this.OverrideVerticalMax;
			this.Owner.ScrollHelper.HorizontalMax = this.OverrideHorizontalMax;
		}

		/// <summary>
		/// Holds the indexed visible items. Used primarily for releasing memory calculations.
		/// </summary>
		public Collection<T> VisibleItems
		{
			get
			{
				return this._visibleItems;
			}
		}
		/// <summary>
		/// Releases the item; items that could not be released are kept for hiding on the next arrange.
		/// </summary>
		/// <param name="item"></param>
		protected virtual void ReleaseItem(T item)
		{
			// Elements that cannot be released are kept so ArrangeOverride can still hide them
			// off-screen.
			if (!Infragistics.RecyclingManager.Manager.ReleaseElement(item, this))
				_nonReleasedItems.Add(item);
		}

		/// <summary>
		/// The caller must refill _visibleItems first; an item is released only if it is no longer
		/// visible and still has an element.
		/// </summary>
		protected void ThrowoutUnusedItems(List<T> previousVisibleItems)
		{
			foreach (T item in previousVisibleItems)
			{
				if (_visibleItems.Contains(item) == false && item.AttachedElement != null)
				{
					this.ReleaseItem(item);
				}
			}
		}

		#endregion // Protected

		#endregion // Methods

		#region Overrides

		double _previousWidth;
		double _previousHeight;

		protected double OverrideVerticalMax { get; set; }

		protected double OverrideHorizontalMax { get; set; }

		protected int ReverseRowStartIndex { get; set; }

		protected bool MeasureCalled { get; set; }
		protected bool MeasureCalledInfinite { get; set; }

		protected bool ReverseMeasure { get; set; }

		/// <summary>
		/// Falls back to the available size on any axis where the base measure gives 0 and the
		/// available size is finite; e.g. available (300, ∞) with base (0, 0) gives (300, 0).
		/// </summary>
		protected Size ResolveBaseSize(Size availableSize)
		{
			Size baseSize = base.MeasureOverride(availableSize);

			if (baseSize.Height == 0 && !double.IsInfinity(availableSize.Height) && !double.IsNaN(availableSize.Height))
				baseSize.Height = availableSize.Height;

			if (baseSize.Width == 0 && !double.IsInfinity(availableSize.Width) && !double.IsNaN(availableSize.Width))
				baseSize.Width = availableSize.Width;

			return baseSize;
		}

		bool _onNextMeasureReleaseVisibleItems;

		protected virtual Size ArrangeAnimateItemsIn(Size finalSize, int itemCount)
		{
			return this.ArrangeItems(finalSize, itemCount);
		}

		protected virtual Size ArrangeAnimateItemsOut(Size finalSize, int itemCount)
		{
			return this.ArrangeItems(finalSize, itemCount);
		}

		/// <summary>
		/// Off-screen, zero-sized slot for hidden elements; ArrangeOverride compares layout slots
		/// against it to tell whether an element is already hidden.
		/// </summary>
		Rect _hiddenRect = new Rect(-1000, -1000, 0, 0);

		/// <summary>
		/// Measures the available area using the inheriting <see cref="DataControlPanel&lt;T&gt;"/>'s logic
		/// </summary>
		/// <returns>The size the <see cref="Panel"/> thinks it needs.</returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			bool resetMem = false;

			// While an animation runs, a repeat measure at the same size returns the previous
			// DesiredSize, so the items are not measured again on every tick.
			if (this.IsAnimating && MeasureCalled && _previousWidth == availableSize.Width && _previousHeight == availableSize.Height)
			{
				return this.DesiredSize;
			}

			MeasureCalled = true;

			// A size change on an axis discards that axis's cached scroll maximum so the subclass
			// computes it again.
			if (_previousHeight != availableSize.Height)
				this.OverrideVerticalMax = -1;

			if (_previousWidth != availableSize.Width)
				this.OverrideHorizontalMax = -1;

			foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
			{
				adorner.Initialize();
			}

			if (this._onNextMeasureReleaseVisibleItems)
			{
				foreach (T item in _visibleItems)
				{
					this.ReleaseItem(item);
				}
				_visibleItems.Clear();

				this._onNextMeasureReleaseVisibleItems = false;
			}

			// An empty visible list means the items are being shown for the first time since a
			// reset, which is what starts the animate-in below.
			if (VisibleItems.Count == 0)
			{
				resetMem = true;
			}

			_previousHeight = availableSize.Height;
			_previousWidth = availableSize.Width;
			int totalItemsCount = this.Owner.FlattenedItems.Count;

			// With no items, the previously visible ones are released, the adorners still measure,
			// and the base size is returned without calling MeasureItems.
			if (totalItemsCount == 0)
			{
				List<T> previousVisibleItems = new List<T>();
				previousVisibleItems.AddRange(_visibleItems);

				_visibleItems.Clear();
				this.ThrowoutUnusedItems(previousVisibleItems);
				foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
				{
					adorner.Measure(availableSize);
				}

				return this.ResolveBaseSize(availableSize);
			}

			// The animate-in starts only when nothing was visible and the scroll helper is not
			// already animating.
			if (resetMem && this.SupportsAnimation &&
					(!this.ScrollHelper.IsAnimating))
			{
				this.IsAnimating = true;
				this._animatingIN = true;
				this._arrangeAnimation.Play();
			}

			Size desiredSize = this.MeasureItems(availableSize, totalItemsCount);

            foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
            {
                adorner.Measure(availableSize);
            }

			return desiredSize;
		}

		/// <summary>
		/// Arranges the provided area using the inheriting <see cref="DataControlPanel&lt;T&gt;"/>'s logic.
		/// </summary>
		/// <returns>The actual size used by the <see cref="Panel"/>.</returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			// Ends the measure/arrange window, so ResetCachedScrollInfo works again until the next
			// measure.
			MeasureCalled = false;
			this.MeasureCalledInfinite = false;

			this._clipRG.Rect = new Rect(0, 0, finalSize.Width, finalSize.Height);

			#region Resolve recently available items

			// Elements whose slot is already the hidden rectangle are dropped. The others are
			// arranged there again and kept only if they implement INotifyArrangeRaised and still
			// did not raise it.
			if (_notVisibleAndNotArrangedItems.Count > 0)
			{
				List<FrameworkElement> newItems = new List<FrameworkElement>();
				foreach (FrameworkElement element in _notVisibleAndNotArrangedItems)
				{
					if (LayoutInformation.GetLayoutSlot(element) != _hiddenRect)
					{
						INotifyArrangeRaised notify = element as INotifyArrangeRaised;
						if (notify != null)
							notify.ArrangeRaised = false;
						element.Arrange(_hiddenRect);
						if (notify != null && notify.ArrangeRaised == false)
							newItems.Add(element);
					}
				}

				_notVisibleAndNotArrangedItems.Clear();
				_notVisibleAndNotArrangedItems.AddRange(newItems);
			}

			// Elements the recycling manager lists as recently available are moved off-screen, and
			// tracked for retry when their arrange is not reported.
			List<FrameworkElement> firstEightElements = Infragistics.RecyclingManager.Manager.GetRecentlyAvailableElements(this, true);

			foreach (FrameworkElement element in firstEightElements)
			{
				INotifyArrangeRaised notify = element as INotifyArrangeRaised;
				if (notify != null)
					notify.ArrangeRaised = false;
				element.Arrange(_hiddenRect);
				if (notify != null && notify.ArrangeRaised == false)
					_notVisibleAndNotArrangedItems.Add(element);
			}
			#endregion // Resolve recently available items

			foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
			{
				adorner.InitializeArrange();
			}

			// Hides the elements that ReleaseItem could not hand back.
			foreach (T item in this._nonReleasedItems)
			{
				if (item.AttachedElement != null)
				{
					item.AttachedElement.Arrange(_hiddenRect);
				}
			}
			_nonReleasedItems.Clear();

			int totalItemsCount = this.Owner.FlattenedItems.Count;

			this.UpdateScrollInfo(totalItemsCount, finalSize.Width);

			// Without animation, items are arranged only when not navigated away. During animation
			// the direction picks the method, and at exactly 1.0 progress the animation stops and
			// one more arrange runs on the normal path.
			if (totalItemsCount != 0)
			{
				if (this.IsAnimating == false)
				{
					if (this.IsAnimatedOut == false)
					{
						this.ArrangeItems(finalSize, totalItemsCount);
					}
				}
				else
				{
					if (_animatingIN)
					{
						this.ArrangeAnimateItemsIn(finalSize, totalItemsCount);
					}
					else if (_animatingIN == false)
					{
						this.ArrangeAnimateItemsOut(finalSize, totalItemsCount);
					}

					if (this.AnimatingPercent == 1.0)
					{
						this.IsAnimating = false;
						this.InvalidateArrange();
						this.AnimatingPercent = 0.0;
					}
				}
			}

			this.ReverseMeasure = false;

			foreach (DataControlRenderAdorner<T> adorner in this.Owner.RenderAdorners)
			{
				adorner.ArrangeAdornments(finalSize, 0);
			}

			return finalSize;
		}

		#endregion // Overrides

		#region Constructor

		/// <summary>
		/// Instantiates a new instance of the <see cref="DataControlPanel&lt;T&gt;"/> class.
		/// </summary>
		protected DataControlPanel()
		{
			// Sharing one geometry instance lets ArrangeOverride resize the clip without
			// reassigning Clip.
			this._clipRG = new RectangleGeometry();
			base.Clip = this._clipRG;

			this.OverrideVerticalMax = -1;

			this._visibleItems = new Collection<T>();

			this._nonReleasedItems = new Collection<T>();

			this._notVisibleAndNotArrangedItems = new List<FrameworkElement>();

			this._arrangeAnimation = new Animation();
			this._arrangeAnimation.Duration = 30;
			// Each tick stores the progress and requests another arrange pass.
			this._arrangeAnimation.Tick += ArrangeAnimation_Tick;
			this._arrangeAnimation.EasingFunction = new System.Windows.Media.Animation.QuadraticEase() { EasingMode = System.Windows.Media.Animation.EasingMode.EaseInOut };

			// Unloading releases every item and recycled element while an owner is set.
			this.Unloaded += DataControlPanel_Unloaded;
		}
		#endregion // Constructor

		#region Animation

		/// <summary>
		/// Animation is off by default; the Navigate methods and the animate-in in MeasureOverride
		/// only play it when a subclass returns true.
		/// </summary>
		protected virtual bool SupportsAnimation
		{
			get
			{
				return false;
			}
		}

		private void ArrangeAnimation_Tick(object sender, AnimationEventArgs e)
		{
			// Progress drives the ArrangeAnimateItemsIn/Out overrides and is checked against 1.0
			// to end the animation.
			this.AnimatingPercent = e.Value;
			InvalidateArrange();
		}

		protected bool IsAnimating { get; set; }

		protected double AnimatingPercent { get; set; }

		protected bool IsAnimatedOut { get; set; }
		#endregion // Animation

		#region Public Properties

		#region Owner

		/// <summary>
		/// Returns or sets the <see cref="Infragistics.Controls.Primitives.DataControlBase&lt;T&gt;"/> that owns the <see cref="Infragistics.Controls.Primitives.DataControlPanel"/>.
		/// </summary>
		public DataControlBase<T> Owner { get; set; }

		#endregion // Owner

		#endregion // Public Properties

		#region Private Members


		internal ScrollHelper ScrollHelper
		{
			get
			{
				// Without an owner this returns null rather than throwing.
				if (this.Owner == null)
				{
					return null;
				}
				else
				{
					return this.Owner.ScrollHelper;
				}
			}
		}

		#endregion // Private Members

		void DataControlPanel_Unloaded(object sender, RoutedEventArgs e)
		{
			if (this.Owner != null)
			{
				this.ResetItems(true);
			}
		}

		protected virtual Visibility ResolveScrollBarVisibility(int totalItemsCount)
		{
			// Also collapses the bar when the maximum is still -1, which is the value after a
			// reset.
			if (this.OverrideVerticalMax <= 0 || totalItemsCount == 0)
			{
				return Visibility.Collapsed;
			}

			return Visibility.Visible;
		}
	}
}
