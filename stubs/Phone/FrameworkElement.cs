// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.FrameworkElement): size, margin and alignment in
// layout, styles, data context, bindings, names, Loaded/Unloaded, SizeChanged and LayoutUpdated.
using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace System.Windows
{
	public partial class FrameworkElement : UIElement
	{
		private static void LayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { LayoutManager.Invalidate(); }

		public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN, LayoutChanged));
		public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN, LayoutChanged));
		public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0, LayoutChanged));
		public static readonly DependencyProperty MinHeightProperty = DependencyProperty.Register("MinHeight", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0, LayoutChanged));
		public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.Register("MaxWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.PositiveInfinity, LayoutChanged));
		public static readonly DependencyProperty MaxHeightProperty = DependencyProperty.Register("MaxHeight", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.PositiveInfinity, LayoutChanged));
		public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), new PropertyMetadata(new Thickness(), LayoutChanged));
		public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(FrameworkElement), new PropertyMetadata(HorizontalAlignment.Stretch, LayoutChanged));
		public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(FrameworkElement), new PropertyMetadata(VerticalAlignment.Stretch, LayoutChanged));
		public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style), typeof(FrameworkElement), new PropertyMetadata(null, (d, e) => ((FrameworkElement)d).ApplyStyle((Style)e.OldValue, (Style)e.NewValue, false)));
		public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), null);
		public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag", typeof(object), typeof(FrameworkElement), null);
		public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(FrameworkElement), new PropertyMetadata(string.Empty));
		public static readonly DependencyProperty ActualWidthProperty = DependencyProperty.Register("ActualWidth", typeof(double), typeof(FrameworkElement), null);
		public static readonly DependencyProperty ActualHeightProperty = DependencyProperty.Register("ActualHeight", typeof(double), typeof(FrameworkElement), null);

		private readonly Dictionary<DependencyProperty, BindingExpression> bindings = new Dictionary<DependencyProperty, BindingExpression>();
		private Size unclippedDesiredSize;
		internal Rect LayoutSlot;
		internal FrameworkElement LogicalParent;
		/// <summary>The control whose template created this element, if any.</summary>
		internal DependencyObject TemplatedParent;

		public double Width { get { return (double)this.GetValue(WidthProperty); } set { this.SetValue(WidthProperty, value); } }
		public double Height { get { return (double)this.GetValue(HeightProperty); } set { this.SetValue(HeightProperty, value); } }
		public double MinWidth { get { return (double)this.GetValue(MinWidthProperty); } set { this.SetValue(MinWidthProperty, value); } }
		public double MinHeight { get { return (double)this.GetValue(MinHeightProperty); } set { this.SetValue(MinHeightProperty, value); } }
		public double MaxWidth { get { return (double)this.GetValue(MaxWidthProperty); } set { this.SetValue(MaxWidthProperty, value); } }
		public double MaxHeight { get { return (double)this.GetValue(MaxHeightProperty); } set { this.SetValue(MaxHeightProperty, value); } }
		public Thickness Margin { get { return (Thickness)this.GetValue(MarginProperty); } set { this.SetValue(MarginProperty, value); } }
		public HorizontalAlignment HorizontalAlignment { get { return (HorizontalAlignment)this.GetValue(HorizontalAlignmentProperty); } set { this.SetValue(HorizontalAlignmentProperty, value); } }
		public VerticalAlignment VerticalAlignment { get { return (VerticalAlignment)this.GetValue(VerticalAlignmentProperty); } set { this.SetValue(VerticalAlignmentProperty, value); } }
		public Style Style { get { return (Style)this.GetValue(StyleProperty); } set { this.SetValue(StyleProperty, value); } }
		public object DataContext { get { return this.GetValue(DataContextProperty); } set { this.SetValue(DataContextProperty, value); } }
		public object Tag { get { return this.GetValue(TagProperty); } set { this.SetValue(TagProperty, value); } }
		public string Name { get { return (string)this.GetValue(NameProperty); } set { this.SetValue(NameProperty, value); } }
		public double ActualWidth { get { return (double)this.GetValue(ActualWidthProperty); } }
		public double ActualHeight { get { return (double)this.GetValue(ActualHeightProperty); } }

		/// <summary>The logical parent: the panel, content control or border that holds this element.</summary>
		public DependencyObject Parent { get { return (DependencyObject)this.LogicalParent ?? this.VisualParent; } }

		public event RoutedEventHandler Loaded;
		public event RoutedEventHandler Unloaded;
		public event SizeChangedEventHandler SizeChanged;
		public event EventHandler LayoutUpdated;

		internal override void OnLoaded() { this.Loaded?.Invoke(this, new RoutedEventArgs { OriginalSource = this }); }
		internal override void OnUnloaded() { this.Unloaded?.Invoke(this, new RoutedEventArgs { OriginalSource = this }); }
		internal void RaiseLayoutUpdated() { this.LayoutUpdated?.Invoke(this, EventArgs.Empty); }
		internal void RaiseSizeChanged(SizeChangedEventArgs e) { this.SizeChanged?.Invoke(this, e); }

		// ---- data context inheritance and bindings ----

		internal override object GetInheritedOrDefault(DependencyProperty dp)
		{
			if (dp == DataContextProperty)
			{
				DependencyObject parent = this.Parent;
				return parent is FrameworkElement fe ? fe.DataContext : null;
			}
			return base.GetInheritedOrDefault(dp);
		}

		internal override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			if (e.Property == DataContextProperty)
			{
				foreach (BindingExpression b in new List<BindingExpression>(this.bindings.Values)) b.Refresh();
				foreach (UIElement child in this.VisualChildren.ToArray())
					if (child is FrameworkElement fe && !fe.HasLocalValue(DataContextProperty)) fe.InheritedDataContextChanged(e);
			}
		}

		private void InheritedDataContextChanged(DependencyPropertyChangedEventArgs e)
		{
			this.OnPropertyChanged(new DependencyPropertyChangedEventArgs(DataContextProperty, e.OldValue, e.NewValue));
		}

		internal override void OnVisualParentChanged()
		{
			if (!this.HasLocalValue(DataContextProperty))
				this.InheritedDataContextChanged(new DependencyPropertyChangedEventArgs(DataContextProperty, null, this.DataContext));
		}

		public BindingExpressionBase SetBinding(DependencyProperty dp, Binding binding)
		{
			if (this.bindings.TryGetValue(dp, out BindingExpression old)) old.Detach();
			var expression = new BindingExpression(this, dp, binding);
			this.bindings[dp] = expression;
			expression.Refresh();
			return expression;
		}

		// ---- styles ----

		internal void ApplyStyle(Style oldStyle, Style newStyle, bool theme)
		{
			var set = new HashSet<DependencyProperty>();
			for (Style s = newStyle; s != null; s = s.BasedOn)
				foreach (Setter setter in s.Setters)
				{
					DependencyProperty dp = setter.ResolveProperty(this.GetType());
					if (dp == null || !set.Add(dp)) continue;
					object value = setter.Value is Xaml.XamlValue xv ? xv.Create(dp.PropertyType, this) : setter.Value;
					if (theme) this.SetThemeValue(dp, value); else this.SetStyleValue(dp, value);
				}
			for (Style s = oldStyle; s != null; s = s.BasedOn)
				foreach (Setter setter in s.Setters)
				{
					DependencyProperty dp = setter.ResolveProperty(this.GetType());
					if (dp != null && set.Add(dp))
					{
						if (theme) this.SetThemeValue(dp, DependencyProperty.UnsetValue); else this.SetStyleValue(dp, DependencyProperty.UnsetValue);
					}
				}
		}

		// ---- templates ----

		/// <summary>Builds the template's visual tree if it has not been built yet.</summary>
		internal virtual bool EnsureTemplate() { return false; }

		public virtual void OnApplyTemplate() { }

		/// <summary>
		/// Searches breadth-first through this element's visual descendants by Name, starting with
		/// this element. Silverlight's FindName instead looks the name up in the XAML namescope the
		/// element belongs to. That lookup can return elements outside this subtree and does not
		/// reach into template parts.
		/// </summary>
		public object FindName(string name)
		{
			var queue = new Queue<UIElement>();
			queue.Enqueue(this);
			while (queue.Count > 0)
			{
				UIElement e = queue.Dequeue();
				if (e is FrameworkElement fe && fe.Name == name) return fe;
				foreach (UIElement c in e.VisualChildren) queue.Enqueue(c);
			}
			return null;
		}

		// ---- layout ----

		internal override Size MeasureCore(Size availableSize)
		{
			this.EnsureTemplate();
			Thickness m = this.Margin;
			double mw = m.Left + m.Right, mh = m.Top + m.Bottom;
			Size constraint = new Size(Math.Max(0, availableSize.Width - mw), Math.Max(0, availableSize.Height - mh));
			constraint = new Size(this.Constrain(constraint.Width, this.Width, this.MinWidth, this.MaxWidth), this.Constrain(constraint.Height, this.Height, this.MinHeight, this.MaxHeight));
			Size desired = this.MeasureOverride(constraint);
			desired = new Size(this.Constrain(desired.Width, this.Width, this.MinWidth, this.MaxWidth), this.Constrain(desired.Height, this.Height, this.MinHeight, this.MaxHeight));
			if (double.IsNaN(desired.Width) || double.IsInfinity(desired.Width)) desired.Width = 0;
			if (double.IsNaN(desired.Height) || double.IsInfinity(desired.Height)) desired.Height = 0;
			this.unclippedDesiredSize = desired;
			return new Size(Math.Min(desired.Width + mw, Math.Max(0, availableSize.Width)), Math.Min(desired.Height + mh, Math.Max(0, availableSize.Height)));
		}

		private double Constrain(double value, double explicitValue, double min, double max)
		{
			if (!double.IsNaN(explicitValue)) value = explicitValue;
			return Math.Max(min, Math.Min(max, value));
		}

		internal override void ArrangeCore(Rect finalRect)
		{
			this.LayoutSlot = finalRect;
			Thickness m = this.Margin;
			double aw = Math.Max(0, finalRect.Width - m.Left - m.Right), ah = Math.Max(0, finalRect.Height - m.Top - m.Bottom);
			double w = this.HorizontalAlignment == HorizontalAlignment.Stretch && double.IsNaN(this.Width) ? aw : Math.Min(this.unclippedDesiredSize.Width, aw);
			double h = this.VerticalAlignment == VerticalAlignment.Stretch && double.IsNaN(this.Height) ? ah : Math.Min(this.unclippedDesiredSize.Height, ah);
			if (!double.IsNaN(this.Width)) w = this.Width;
			if (!double.IsNaN(this.Height)) h = this.Height;
			w = Math.Max(this.MinWidth, Math.Min(this.MaxWidth, w));
			h = Math.Max(this.MinHeight, Math.Min(this.MaxHeight, h));
			Size arranged = this.ArrangeOverride(new Size(w, h));
			double x = finalRect.X + m.Left, y = finalRect.Y + m.Top;
			switch (this.HorizontalAlignment)
			{
				case HorizontalAlignment.Center: case HorizontalAlignment.Stretch: x += (aw - arranged.Width) / 2; break;
				case HorizontalAlignment.Right: x += aw - arranged.Width; break;
			}
			switch (this.VerticalAlignment)
			{
				case VerticalAlignment.Center: case VerticalAlignment.Stretch: y += (ah - arranged.Height) / 2; break;
				case VerticalAlignment.Bottom: y += ah - arranged.Height; break;
			}
			this.VisualOffset = new Point(x, y);
			this.SetRenderSize(arranged);
		}

		internal override void SetRenderSize(Size size)
		{
			Size old = this.RenderSize;
			base.SetRenderSize(size);
			this.SetValue(ActualWidthProperty, size.Width);
			this.SetValue(ActualHeightProperty, size.Height);
			if (old != size)
			{
				var args = new SizeChangedEventArgs(old, size) { OriginalSource = this };
				if (LayoutManager.InPass) LayoutManager.PendingSizeChanges.Add((this, args));
				else this.RaiseSizeChanged(args);
			}
		}

		protected virtual Size MeasureOverride(Size availableSize)
		{
			double w = 0, h = 0;
			foreach (UIElement child in this.VisualChildren.ToArray())
			{
				child.Measure(availableSize);
				w = Math.Max(w, child.DesiredSize.Width);
				h = Math.Max(h, child.DesiredSize.Height);
			}
			return new Size(w, h);
		}

		protected virtual Size ArrangeOverride(Size finalSize)
		{
			foreach (UIElement child in this.VisualChildren.ToArray())
				child.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
			return finalSize;
		}
	}
}
