// Stand-in for the Windows Phone 8 XAML runtime (System.Windows): elements, the visual tree and simple layout.
// Plain: Measure/Arrange run the elements' own overrides; Loaded is raised when an element joins the frame's tree;
// nothing is drawn.
using System;
using System.Collections.Generic;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
	public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
	public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

	public partial class RoutedEventArgs : EventArgs
	{
		public object OriginalSource { get; set; }
	}

	public partial class SizeChangedEventArgs : RoutedEventArgs
	{
		public SizeChangedEventArgs(Size previousSize, Size newSize) { this.PreviousSize = previousSize; this.NewSize = newSize; }
		public Size PreviousSize { get; }
		public Size NewSize { get; }
	}

	public partial class UIElement : DependencyObject
	{
		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible, (d, e) => LayoutManager.Invalidate()));
		public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
		public static readonly DependencyProperty ClipProperty = DependencyProperty.Register("Clip", typeof(Geometry), typeof(UIElement), null);
		public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(UIElement), null);
		public static readonly DependencyProperty RenderTransformOriginProperty = DependencyProperty.Register("RenderTransformOrigin", typeof(Point), typeof(UIElement), null);
		public static readonly DependencyProperty ProjectionProperty = DependencyProperty.Register("Projection", typeof(Projection), typeof(UIElement), null);
		public static readonly DependencyProperty IsHitTestVisibleProperty = DependencyProperty.Register("IsHitTestVisible", typeof(bool), typeof(UIElement), new PropertyMetadata(true));

		internal readonly List<UIElement> VisualChildren = new List<UIElement>();
		internal UIElement VisualParent;
		internal bool IsLive;
		internal Point VisualOffset;

		public Visibility Visibility { get { return (Visibility)this.GetValue(VisibilityProperty); } set { this.SetValue(VisibilityProperty, value); } }
		public double Opacity { get { return (double)this.GetValue(OpacityProperty); } set { this.SetValue(OpacityProperty, value); } }
		public Geometry Clip { get { return (Geometry)this.GetValue(ClipProperty); } set { this.SetValue(ClipProperty, value); } }
		public Transform RenderTransform { get { return (Transform)this.GetValue(RenderTransformProperty); } set { this.SetValue(RenderTransformProperty, value); } }
		public Point RenderTransformOrigin { get { return (Point)this.GetValue(RenderTransformOriginProperty); } set { this.SetValue(RenderTransformOriginProperty, value); } }
		public Projection Projection { get { return (Projection)this.GetValue(ProjectionProperty); } set { this.SetValue(ProjectionProperty, value); } }
		public bool IsHitTestVisible { get { return (bool)this.GetValue(IsHitTestVisibleProperty); } set { this.SetValue(IsHitTestVisibleProperty, value); } }

		public Size DesiredSize { get; internal set; }
		public Size RenderSize { get; internal set; }

		public event MouseButtonEventHandler MouseLeftButtonDown;
		public event MouseButtonEventHandler MouseLeftButtonUp;
		public event EventHandler<GestureEventArgs> Tap;
		public event EventHandler<ManipulationStartedEventArgs> ManipulationStarted;
		public event EventHandler<ManipulationDeltaEventArgs> ManipulationDelta;
		public event EventHandler<ManipulationCompletedEventArgs> ManipulationCompleted;

		// ---- visual tree ----

		internal void AddVisualChild(UIElement child)
		{
			if (child == null || child.VisualParent == this) return;
			child.VisualParent?.RemoveVisualChild(child);
			child.VisualParent = this;
			this.VisualChildren.Add(child);
			LayoutManager.Invalidate();
			child.OnVisualParentChanged();
			if (this.IsLive) child.EnterLiveTree();
		}

		internal void InsertVisualChild(int index, UIElement child)
		{
			this.AddVisualChild(child);
			if (child != null && this.VisualChildren.Remove(child))
				this.VisualChildren.Insert(Math.Min(index, this.VisualChildren.Count), child);
		}

		internal void RemoveVisualChild(UIElement child)
		{
			if (child == null || !this.VisualChildren.Remove(child)) return;
			child.VisualParent = null;
			LayoutManager.Invalidate();
			child.OnVisualParentChanged();
			if (child.IsLive) child.LeaveLiveTree();
		}

		internal virtual void OnVisualParentChanged() { }

		/// <summary>Whether a touch on the element's own area hits it (as on the phone: not where nothing is painted).</summary>
		internal virtual bool HitsSelf { get { return true; } }

		/// <summary>
		/// Joins the frame's tree: a control gets its default style at once; Loaded is raised on a later dispatcher turn, as on the
		/// phone, so an element that leaves and joins again within one turn sees neither Unloaded nor a second Loaded.
		/// </summary>
		internal void EnterLiveTree()
		{
			if (this.IsLive) return;
			this.IsLive = true;
			this.OnEnteringLiveTree();
			Threading.Dispatcher.Current.BeginInvoke(() =>
			{
				if (this.IsLive && !this.loadedRaised)
				{
					this.loadedRaised = true;
					this.OnLoaded();
				}
			});
			foreach (UIElement child in this.VisualChildren.ToArray())
				if (child.VisualParent == this) child.EnterLiveTree();
		}

		internal void LeaveLiveTree()
		{
			if (!this.IsLive) return;
			this.IsLive = false;
			Threading.Dispatcher.Current.BeginInvoke(() =>
			{
				if (!this.IsLive && this.loadedRaised)
				{
					this.loadedRaised = false;
					this.OnUnloaded();
				}
			});
			foreach (UIElement child in this.VisualChildren.ToArray()) child.LeaveLiveTree();
		}

		private bool loadedRaised;

		internal virtual void OnEnteringLiveTree() { }
		internal virtual void OnLoaded() { }
		internal virtual void OnUnloaded() { }

		// ---- layout ----

		public void Measure(Size availableSize)
		{
			if (this.Visibility == Visibility.Collapsed)
			{
				this.DesiredSize = new Size(0, 0);
				return;
			}
			// Every call reruns MeasureCore. On the phone, Measure returns at once when the
			// element's measure is still valid and the available size has not changed.
			this.DesiredSize = this.MeasureCore(availableSize);
		}

		public void Arrange(Rect finalRect)
		{
			if (this.Visibility == Visibility.Collapsed)
			{
				this.VisualOffset = new Point(finalRect.X, finalRect.Y);
				this.SetRenderSize(new Size(0, 0));
				return;
			}
			this.ArrangeCore(finalRect);
		}

		internal virtual Size MeasureCore(Size availableSize) { return new Size(0, 0); }

		internal virtual void ArrangeCore(Rect finalRect)
		{
			this.VisualOffset = new Point(finalRect.X, finalRect.Y);
			this.SetRenderSize(new Size(finalRect.Width, finalRect.Height));
		}

		internal virtual void SetRenderSize(Size size) { this.RenderSize = size; }

		/// <summary>
		/// Both set one global flag instead of marking this element, so the next UpdateLayout
		/// measures and arranges the whole tree again. The phone marks only this element and its
		/// ancestors.
		/// </summary>
		public void InvalidateMeasure() { LayoutManager.Invalidate(); }
		public void InvalidateArrange() { LayoutManager.Invalidate(); }

		/// <summary>Runs layout on the frame's tree when this element is in it; as on the phone, an element outside it is not laid out.</summary>
		public void UpdateLayout() { LayoutManager.UpdateLayout(this); }

		internal UIElement Root
		{
			get
			{
				UIElement e = this;
				while (e.VisualParent != null) e = e.VisualParent;
				return e;
			}
		}

		/// <summary>This element's transform into its root's space.</summary>
		internal Matrix ToRoot()
		{
			Matrix m = Matrix.Identity;
			for (UIElement e = this; e != null; e = e.VisualParent)
			{
				if (e.RenderTransform != null)
				{
					double ox = e.RenderTransformOrigin.X * e.RenderSize.Width, oy = e.RenderTransformOrigin.Y * e.RenderSize.Height;
					m = m.Then(new Matrix(1, 0, 0, 1, -ox, -oy)).Then(e.RenderTransform.Value).Then(new Matrix(1, 0, 0, 1, ox, oy));
				}
				m = m.Then(new Matrix(1, 0, 0, 1, e.VisualOffset.X, e.VisualOffset.Y));
			}
			return m;
		}

		public GeneralTransform TransformToVisual(UIElement visual)
		{
			Matrix m = this.ToRoot();
			if (visual != null) m = m.Then(visual.ToRoot().Invert());
			return new MatrixTransform { Matrix = m };
		}

		// ---- automation ----

		protected virtual AutomationPeer OnCreateAutomationPeer() { return null; }

		internal AutomationPeer CreateAutomationPeerInternal() { return this.OnCreateAutomationPeer(); }

		// ---- input ----

		protected virtual void OnTap(GestureEventArgs e) { }
		protected virtual void OnManipulationStarted(ManipulationStartedEventArgs e) { }
		protected virtual void OnManipulationDelta(ManipulationDeltaEventArgs e) { }
		protected virtual void OnManipulationCompleted(ManipulationCompletedEventArgs e) { }
		internal virtual void OnMouseLeftButtonDownInternal(MouseButtonEventArgs e) { }
		internal virtual void OnMouseLeftButtonUpInternal(MouseButtonEventArgs e) { }

		/// <summary>
		/// Always returns true and captures nothing, so mouse events keep going to the element
		/// under the touch. On the phone, capture can fail, and once taken it sends mouse events to
		/// the capturing element.
		/// </summary>
		public bool CaptureMouse() { return true; }
		/// <summary>
		/// Does nothing, matching a capture that was never taken.
		/// </summary>
		public void ReleaseMouseCapture() { }

		/// <summary>Raises an input event on this element and its ancestors until one handles it.</summary>
		internal static void Route<T>(UIElement source, T args, Action<UIElement, T> raise) where T : RoutedEventArgs
		{
			args.OriginalSource = source;
			for (UIElement e = source; e != null; e = e.VisualParent)
			{
				raise(e, args);
				// Bubbling ends at the first handler that sets Handled. This stub has no way to
				// reach handlers registered for handled events, as AddHandler with
				// handledEventsToo does on the phone.
				if (args is IHandledEventArgs h && h.Handled) break;
			}
		}

		internal void RaiseTap(GestureEventArgs e) { this.OnTap(e); if (!e.Handled) this.Tap?.Invoke(this, e); }
		internal void RaiseMouseLeftButtonDown(MouseButtonEventArgs e) { this.OnMouseLeftButtonDownInternal(e); if (!e.Handled) this.MouseLeftButtonDown?.Invoke(this, e); }
		internal void RaiseMouseLeftButtonUp(MouseButtonEventArgs e) { this.OnMouseLeftButtonUpInternal(e); if (!e.Handled) this.MouseLeftButtonUp?.Invoke(this, e); }
		internal void RaiseManipulationStarted(ManipulationStartedEventArgs e) { this.OnManipulationStarted(e); if (!e.Handled) this.ManipulationStarted?.Invoke(this, e); }
		internal void RaiseManipulationDelta(ManipulationDeltaEventArgs e) { this.OnManipulationDelta(e); if (!e.Handled) this.ManipulationDelta?.Invoke(this, e); }
		internal void RaiseManipulationCompleted(ManipulationCompletedEventArgs e) { this.OnManipulationCompleted(e); if (!e.Handled) this.ManipulationCompleted?.Invoke(this, e); }
	}

	internal interface IHandledEventArgs
	{
		bool Handled { get; }
	}

	/// <summary>Runs measure and arrange over a tree and raises SizeChanged and LayoutUpdated afterwards.</summary>
	internal static class LayoutManager
	{
		internal static bool Dirty;
		internal static bool InPass;
		internal static readonly List<(FrameworkElement, SizeChangedEventArgs)> PendingSizeChanges = new List<(FrameworkElement, SizeChangedEventArgs)>();

		internal static bool Measuring;

		// What is invalidated while the tree is being measured gets measured in that same pass (as on the phone,
		// where an element that invalidates itself in MeasureOverride is not measured again for it).
		internal static void Invalidate() { if (!Measuring) Dirty = true; }

		internal static void UpdateLayout(UIElement element)
		{
			if (InPass || !element.IsLive) return;
			UIElement root = element.Root;
			// After ten passes that keep invalidating, layout stops quietly with whatever sizes
			// the last pass left. The phone instead throws an InvalidOperationException for a
			// layout cycle.
			for (int pass = 0; pass < 10; pass++)
			{
				Dirty = false;
				InPass = true;
				try
				{
					Size available = root is FrameworkElement fe && !double.IsNaN(fe.Width) && !double.IsNaN(fe.Height)
						? new Size(fe.Width, fe.Height)
						: root == Application.Current?.RootVisual ? StandInHost.ScreenSize : new Size(double.PositiveInfinity, double.PositiveInfinity);
					Measuring = true;
					try { root.Measure(available); } finally { Measuring = false; }
					Size size = double.IsInfinity(available.Width) || double.IsInfinity(available.Height) ? root.DesiredSize : available;
					root.Arrange(new Rect(0, 0, size.Width, size.Height));
				}
				finally
				{
					InPass = false;
				}
				var changes = PendingSizeChanges.ToArray();
				PendingSizeChanges.Clear();
				foreach (var (fe, args) in changes) fe.RaiseSizeChanged(args);
				RaiseLayoutUpdated(root);
				if (!Dirty) break;
			}
		}

		private static void RaiseLayoutUpdated(UIElement e)
		{
			if (e is FrameworkElement fe) fe.RaiseLayoutUpdated();
			foreach (UIElement child in e.VisualChildren.ToArray()) RaiseLayoutUpdated(child);
		}
	}
}
