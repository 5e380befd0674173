// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.Controls): controls with templates from the
// assembly's Themes/generic.xaml, content, panels with simple layout, items controls and buttons. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Controls
{
	public enum Orientation { Vertical = 0, Horizontal = 1 }
	public enum ClickMode { Release = 0, Press = 1 }

	public partial class Control : FrameworkElement
	{
		public static readonly DependencyProperty TemplateProperty = DependencyProperty.Register("Template", typeof(ControlTemplate), typeof(Control), new PropertyMetadata(null, (d, e) => ((Control)d).OnTemplateChanged()));
		public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Control), null);
		public static readonly DependencyProperty BorderBrushProperty = DependencyProperty.Register("BorderBrush", typeof(Brush), typeof(Control), null);
		public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(Control), null);
		public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(Control), null);
		public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register("FontSize", typeof(double), typeof(Control), new PropertyMetadata(20.0));
		public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness), typeof(Control), null);
		public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(Control), new PropertyMetadata(true));
		public static readonly DependencyProperty IsTabStopProperty = DependencyProperty.Register("IsTabStop", typeof(bool), typeof(Control), new PropertyMetadata(true));

		private bool themeApplied;
		private bool applyingTemplate;
		internal FrameworkElement TemplateRoot;
		internal Dictionary<string, DependencyObject> TemplateNames = new Dictionary<string, DependencyObject>();

		public ControlTemplate Template { get { return (ControlTemplate)this.GetValue(TemplateProperty); } set { this.SetValue(TemplateProperty, value); } }
		public Brush Background { get { return (Brush)this.GetValue(BackgroundProperty); } set { this.SetValue(BackgroundProperty, value); } }
		public Brush BorderBrush { get { return (Brush)this.GetValue(BorderBrushProperty); } set { this.SetValue(BorderBrushProperty, value); } }
		public Thickness BorderThickness { get { return (Thickness)this.GetValue(BorderThicknessProperty); } set { this.SetValue(BorderThicknessProperty, value); } }
		public Brush Foreground { get { return (Brush)this.GetValue(ForegroundProperty); } set { this.SetValue(ForegroundProperty, value); } }
		public double FontSize { get { return (double)this.GetValue(FontSizeProperty); } set { this.SetValue(FontSizeProperty, value); } }
		public Thickness Padding { get { return (Thickness)this.GetValue(PaddingProperty); } set { this.SetValue(PaddingProperty, value); } }
		public bool IsEnabled { get { return (bool)this.GetValue(IsEnabledProperty); } set { this.SetValue(IsEnabledProperty, value); } }
		public bool IsTabStop { get { return (bool)this.GetValue(IsTabStopProperty); } set { this.SetValue(IsTabStopProperty, value); } }

		protected object DefaultStyleKey { get; set; }

		internal override bool HitsSelf { get { return false; } }

		public bool ApplyTemplate() { return this.EnsureTemplate(); }

		// As on the phone, the default style comes when the control joins the tree and the template in its measure.
		internal override void OnEnteringLiveTree() { this.EnsureThemeStyle(); }

		/// <summary>Applies the default style that the assembly's Themes/generic.xaml gives the control's key type.</summary>
		internal void EnsureThemeStyle()
		{
			if (this.themeApplied || !(this.DefaultStyleKey is Type key)) return;
			this.themeApplied = true;
			Style style = Xaml.ThemeStyles.Find(key);
			if (style != null) this.ApplyStyle(null, style, true);
		}

		internal override bool EnsureTemplate()
		{
			this.EnsureThemeStyle();
			if (this.TemplateRoot != null || this.applyingTemplate) return false;
			ControlTemplate template = this.Template;
			var names = new Dictionary<string, DependencyObject>();
			FrameworkElement root = template != null ? template.Build(this, names) as FrameworkElement : this.BuildDefaultTemplate(names);
			if (root == null) return false;
			this.applyingTemplate = true;
			try
			{
				this.TemplateNames = names;
				this.TemplateRoot = root;
				// As on the phone, the template's elements are loaded after OnApplyTemplate, which may still handle their Loaded.
				bool live = this.IsLive;
				this.IsLive = false;
				this.AddVisualChild(root);
				this.IsLive = live;
				this.OnApplyTemplate();
				if (live) root.EnterLiveTree();
			}
			finally
			{
				this.applyingTemplate = false;
			}
			return true;
		}

		/// <summary>The tree a control of this kind shows when no template is given.</summary>
		internal virtual FrameworkElement BuildDefaultTemplate(Dictionary<string, DependencyObject> names) { return null; }

		private void OnTemplateChanged()
		{
			if (this.TemplateRoot == null) return;
			this.RemoveVisualChild(this.TemplateRoot);
			this.TemplateRoot = null;
			this.EnsureTemplate();
		}

		protected DependencyObject GetTemplateChild(string childName)
		{
			return childName != null && this.TemplateNames.TryGetValue(childName, out DependencyObject child) ? child : null;
		}

		/// <summary>
		/// On the phone, Focus returns false and leaves focus where it is when the control is
		/// disabled, not a tab stop, hidden or outside the visual tree. This stub always moves
		/// focus to the control and returns true.
		/// </summary>
		public bool Focus()
		{
			FocusManager.SetFocused(this);
			return true;
		}

		internal override void OnMouseLeftButtonDownInternal(MouseButtonEventArgs e) { this.OnMouseLeftButtonDown(e); }
		internal override void OnMouseLeftButtonUpInternal(MouseButtonEventArgs e) { this.OnMouseLeftButtonUp(e); }

		protected virtual void OnMouseLeftButtonDown(MouseButtonEventArgs e) { }
		protected virtual void OnMouseLeftButtonUp(MouseButtonEventArgs e) { }
		protected virtual void OnMouseEnter(MouseEventArgs e) { }
		protected virtual void OnMouseLeave(MouseEventArgs e) { }
		protected virtual void OnGotFocus(RoutedEventArgs e) { }
		protected virtual void OnLostFocus(RoutedEventArgs e) { }

		internal void RaiseFocus(bool got)
		{
			var e = new RoutedEventArgs { OriginalSource = this };
			if (got) this.OnGotFocus(e);
			else this.OnLostFocus(e);
		}
	}


	public static partial class FocusManager
	{
		private static Control focused;

		internal static void SetFocused(Control control)
		{
			if (focused == control) return;
			Control old = focused;
			focused = control;
			old?.RaiseFocus(false);
			control?.RaiseFocus(true);
		}
	}

	public partial class ContentControl : Control
	{
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), new PropertyMetadata(null, (d, e) => ((ContentControl)d).ContentChanged(e.OldValue, e.NewValue)));
		public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(ContentControl), new PropertyMetadata(null, (d, e) => ((ContentControl)d).OnContentTemplateChanged((DataTemplate)e.OldValue, (DataTemplate)e.NewValue)));

		public object Content { get { return this.GetValue(ContentProperty); } set { this.SetValue(ContentProperty, value); } }
		public DataTemplate ContentTemplate { get { return (DataTemplate)this.GetValue(ContentTemplateProperty); } set { this.SetValue(ContentTemplateProperty, value); } }

		private void ContentChanged(object oldContent, object newContent)
		{
			if (oldContent is FrameworkElement oldElement && oldElement.LogicalParent == this) oldElement.LogicalParent = null;
			if (newContent is FrameworkElement newElement) newElement.LogicalParent = this;
			this.OnContentChanged(oldContent, newContent);
		}

		protected virtual void OnContentChanged(object oldContent, object newContent) { }
		protected virtual void OnContentTemplateChanged(DataTemplate oldContentTemplate, DataTemplate newContentTemplate) { }

		internal override FrameworkElement BuildDefaultTemplate(Dictionary<string, DependencyObject> names)
		{
			var presenter = new ContentPresenter { TemplatedParent = this };
			presenter.BindToTemplatedParent();
			return presenter;
		}
	}

	public partial class ContentPresenter : FrameworkElement
	{
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentPresenter), new PropertyMetadata(null, (d, e) => ((ContentPresenter)d).Rebuild()));
		public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(ContentPresenter), new PropertyMetadata(null, (d, e) => ((ContentPresenter)d).Rebuild()));

		private UIElement shown;

		internal override bool HitsSelf { get { return false; } }

		public object Content { get { return this.GetValue(ContentProperty); } set { this.SetValue(ContentProperty, value); } }
		public DataTemplate ContentTemplate { get { return (DataTemplate)this.GetValue(ContentTemplateProperty); } set { this.SetValue(ContentTemplateProperty, value); } }

		/// <summary>A presenter in a content control's template shows that control's content unless told otherwise.</summary>
		internal void BindToTemplatedParent()
		{
			if (!(this.TemplatedParent is ContentControl owner)) return;
			if (!this.HasLocalValue(ContentProperty)) Xaml.TemplateBinding.Attach(owner, ContentControl.ContentProperty, this, ContentProperty);
			if (!this.HasLocalValue(ContentTemplateProperty)) Xaml.TemplateBinding.Attach(owner, ContentControl.ContentTemplateProperty, this, ContentTemplateProperty);
		}

		private void Rebuild()
		{
			if (this.shown != null) this.RemoveVisualChild(this.shown);
			this.shown = null;
			object content = this.Content;
			if (content is UIElement element)
				this.shown = element;
			else if (this.ContentTemplate != null)
			{
				this.shown = this.ContentTemplate.LoadContent() as UIElement;
				if (this.shown is FrameworkElement fe) fe.DataContext = content;
			}
			else if (content != null)
				this.shown = new TextBlock { Text = content.ToString() };
			if (this.shown != null) this.AddVisualChild(this.shown);
		}
	}

	public partial class UserControl : Control
	{
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(UIElement), typeof(UserControl), new PropertyMetadata(null, (d, e) => ((UserControl)d).ContentChanged((UIElement)e.OldValue, (UIElement)e.NewValue)));

		public UIElement Content { get { return (UIElement)this.GetValue(ContentProperty); } set { this.SetValue(ContentProperty, value); } }

		private void ContentChanged(UIElement oldContent, UIElement newContent)
		{
			if (oldContent != null) this.RemoveVisualChild(oldContent);
			if (newContent is FrameworkElement fe) fe.LogicalParent = this;
			if (newContent != null) this.AddVisualChild(newContent);
		}
	}

	// ---- panels ----

	public partial class UIElementCollection : Collection<UIElement>
	{
		private readonly UIElement owner;

		internal UIElementCollection(UIElement owner) { this.owner = owner; }

		protected override void InsertItem(int index, UIElement item)
		{
			if (item == null) throw new ArgumentNullException(nameof(item));
			if (item.VisualParent != null && item.VisualParent != this.owner) throw new InvalidOperationException("Element is already the child of another element.");
			base.InsertItem(index, item);
			if (item is FrameworkElement fe) fe.LogicalParent = this.owner as FrameworkElement;
			this.owner.InsertVisualChild(index, item);
		}

		protected override void RemoveItem(int index)
		{
			UIElement item = this[index];
			base.RemoveItem(index);
			this.Detach(item);
		}

		protected override void SetItem(int index, UIElement item)
		{
			this.RemoveAt(index);
			this.Insert(index, item);
		}

		protected override void ClearItems()
		{
			var items = new List<UIElement>(this);
			base.ClearItems();
			foreach (UIElement item in items) this.Detach(item);
		}

		private void Detach(UIElement item)
		{
			if (item is FrameworkElement fe && fe.LogicalParent == this.owner) fe.LogicalParent = null;
			this.owner.RemoveVisualChild(item);
		}
	}

	public abstract partial class Panel : FrameworkElement
	{
		public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Panel), null);

		protected Panel() { this.Children = new UIElementCollection(this); }

		public UIElementCollection Children { get; }
		public Brush Background { get { return (Brush)this.GetValue(BackgroundProperty); } set { this.SetValue(BackgroundProperty, value); } }
		public bool IsItemsHost { get; internal set; }
		internal override bool HitsSelf { get { return this.Background != null; } }
	}

	public partial class Canvas : Panel
	{
		public static readonly DependencyProperty LeftProperty = DependencyProperty.RegisterAttached("Left", typeof(double), typeof(Canvas), new PropertyMetadata(0.0, (d, e) => LayoutManager.Invalidate()));
		public static readonly DependencyProperty TopProperty = DependencyProperty.RegisterAttached("Top", typeof(double), typeof(Canvas), new PropertyMetadata(0.0, (d, e) => LayoutManager.Invalidate()));
		/// <summary>
		/// On the phone, a higher ZIndex draws a child on top and makes it the one that is hit. In
		/// this stub the value is only stored, and Canvas layout never reads it.
		/// </summary>
		public static readonly DependencyProperty ZIndexProperty = DependencyProperty.RegisterAttached("ZIndex", typeof(int), typeof(Canvas), null);

		public static double GetLeft(UIElement element) { return (double)element.GetValue(LeftProperty); }
		public static void SetLeft(UIElement element, double length) { element.SetValue(LeftProperty, length); }
		public static double GetTop(UIElement element) { return (double)element.GetValue(TopProperty); }
		public static void SetTop(UIElement element, double length) { element.SetValue(TopProperty, length); }
		public static void SetZIndex(UIElement element, int value) { element.SetValue(ZIndexProperty, value); }

		protected override Size MeasureOverride(Size availableSize)
		{
			foreach (UIElement child in this.Children) child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			return new Size(0, 0);
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			foreach (UIElement child in this.Children)
			{
				double left = GetLeft(child), top = GetTop(child);
				child.Arrange(new Rect(double.IsNaN(left) ? 0 : left, double.IsNaN(top) ? 0 : top, child.DesiredSize.Width, child.DesiredSize.Height));
			}
			return finalSize;
		}
	}

	public partial class StackPanel : Panel
	{
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(StackPanel), new PropertyMetadata(Orientation.Vertical, (d, e) => LayoutManager.Invalidate()));

		public Orientation Orientation { get { return (Orientation)this.GetValue(OrientationProperty); } set { this.SetValue(OrientationProperty, value); } }

		protected override Size MeasureOverride(Size availableSize)
		{
			bool horizontal = this.Orientation == Orientation.Horizontal;
			Size childAvailable = horizontal ? new Size(double.PositiveInfinity, availableSize.Height) : new Size(availableSize.Width, double.PositiveInfinity);
			double along = 0, across = 0;
			foreach (UIElement child in this.Children)
			{
				child.Measure(childAvailable);
				along += horizontal ? child.DesiredSize.Width : child.DesiredSize.Height;
				across = Math.Max(across, horizontal ? child.DesiredSize.Height : child.DesiredSize.Width);
			}
			return horizontal ? new Size(along, across) : new Size(across, along);
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			bool horizontal = this.Orientation == Orientation.Horizontal;
			double offset = 0;
			foreach (UIElement child in this.Children)
			{
				if (horizontal)
				{
					child.Arrange(new Rect(offset, 0, child.DesiredSize.Width, finalSize.Height));
					offset += child.DesiredSize.Width;
				}
				else
				{
					child.Arrange(new Rect(0, offset, finalSize.Width, child.DesiredSize.Height));
					offset += child.DesiredSize.Height;
				}
			}
			return finalSize;
		}
	}

	public partial class RowDefinition : DependencyObject
	{
		/// <summary>
		/// Height here, like ColumnDefinition.Width, is a plain property rather than the phone's
		/// dependency property. Changing it after the definition is added calls no
		/// LayoutManager.Invalidate, whereas on the phone the grid is laid out again.
		/// </summary>
		public GridLength Height { get; set; } = new GridLength(1, GridUnitType.Star);
		public double ActualHeight { get; internal set; }
	}

	public partial class ColumnDefinition : DependencyObject
	{
		public GridLength Width { get; set; } = new GridLength(1, GridUnitType.Star);
		public double ActualWidth { get; internal set; }
	}

	public partial class RowDefinitionCollection : Collection<RowDefinition>
	{
		protected override void InsertItem(int index, RowDefinition item) { base.InsertItem(index, item); LayoutManager.Invalidate(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); LayoutManager.Invalidate(); }
	}

	public partial class ColumnDefinitionCollection : Collection<ColumnDefinition>
	{
		protected override void InsertItem(int index, ColumnDefinition item) { base.InsertItem(index, item); LayoutManager.Invalidate(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); LayoutManager.Invalidate(); }
	}

	/// <summary>A grid with pixel, auto and star rows and columns.</summary>
	public partial class Grid : Panel
	{
		private static void Invalidate(DependencyObject d, DependencyPropertyChangedEventArgs e) { LayoutManager.Invalidate(); }

		public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), new PropertyMetadata(0, Invalidate));
		public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(Grid), new PropertyMetadata(0, Invalidate));
		public static readonly DependencyProperty RowSpanProperty = DependencyProperty.RegisterAttached("RowSpan", typeof(int), typeof(Grid), new PropertyMetadata(1, Invalidate));
		public static readonly DependencyProperty ColumnSpanProperty = DependencyProperty.RegisterAttached("ColumnSpan", typeof(int), typeof(Grid), new PropertyMetadata(1, Invalidate));

		public RowDefinitionCollection RowDefinitions { get; } = new RowDefinitionCollection();
		public ColumnDefinitionCollection ColumnDefinitions { get; } = new ColumnDefinitionCollection();

		public static int GetRow(FrameworkElement element) { return (int)element.GetValue(RowProperty); }
		public static void SetRow(FrameworkElement element, int value) { element.SetValue(RowProperty, value); }
		public static int GetColumn(FrameworkElement element) { return (int)element.GetValue(ColumnProperty); }
		public static void SetColumn(FrameworkElement element, int value) { element.SetValue(ColumnProperty, value); }
		public static int GetRowSpan(FrameworkElement element) { return (int)element.GetValue(RowSpanProperty); }
		public static void SetRowSpan(FrameworkElement element, int value) { element.SetValue(RowSpanProperty, value); }
		public static int GetColumnSpan(FrameworkElement element) { return (int)element.GetValue(ColumnSpanProperty); }
		public static void SetColumnSpan(FrameworkElement element, int value) { element.SetValue(ColumnSpanProperty, value); }

		private GridLength[] Lengths(bool columns)
		{
			var list = new List<GridLength>();
			if (columns) foreach (ColumnDefinition c in this.ColumnDefinitions) list.Add(c.Width);
			else foreach (RowDefinition r in this.RowDefinitions) list.Add(r.Height);
			if (list.Count == 0) list.Add(new GridLength(1, GridUnitType.Star));
			return list.ToArray();
		}

		private static (int start, int span) Cell(UIElement child, bool columns, int count)
		{
			int start = (int)child.GetValue(columns ? ColumnProperty : RowProperty);
			int span = (int)child.GetValue(columns ? ColumnSpanProperty : RowSpanProperty);
			start = Math.Max(0, Math.Min(count - 1, start));
			return (start, Math.Max(1, Math.Min(count - start, span)));
		}

		/// <summary>Sizes the columns (or rows) for the space given: pixel as set, auto to content, stars share the rest.</summary>
		private double[] Sizes(bool columns, double available, bool useDesired)
		{
			GridLength[] lengths = this.Lengths(columns);
			var sizes = new double[lengths.Length];
			var need = new double[lengths.Length];
			foreach (UIElement child in this.Children)
			{
				var (start, span) = Cell(child, columns, lengths.Length);
				// In this stub, only children that sit in a single column or row set auto and star
				// sizes. The phone also spreads a spanning child's size over the auto and star
				// columns it covers, so here two auto columns under one wide spanning child can
				// stay narrower than that child.
				if (span == 1) need[start] = Math.Max(need[start], columns ? child.DesiredSize.Width : child.DesiredSize.Height);
			}
			double fixedTotal = 0, starTotal = 0, starNeed = 0;
			for (int i = 0; i < lengths.Length; i++)
			{
				if (lengths[i].IsAbsolute) sizes[i] = lengths[i].Value;
				else if (lengths[i].IsAuto) sizes[i] = need[i];
				else { starTotal += lengths[i].Value; starNeed = Math.Max(starNeed, lengths[i].Value > 0 ? need[i] / lengths[i].Value : 0); continue; }
				fixedTotal += sizes[i];
			}
			double rest = double.IsInfinity(available) || useDesired ? starNeed * starTotal : Math.Max(0, available - fixedTotal);
			for (int i = 0; i < lengths.Length; i++)
				if (lengths[i].IsStar) sizes[i] = starTotal > 0 ? rest * lengths[i].Value / starTotal : 0;
			return sizes;
		}

		private static double Span(double[] sizes, int start, int span)
		{
			double total = 0;
			for (int i = start; i < start + span; i++) total += sizes[i];
			return total;
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			GridLength[] cols = this.Lengths(true), rows = this.Lengths(false);
			foreach (UIElement child in this.Children)
			{
				var (c, cs) = Cell(child, true, cols.Length);
				var (r, rs) = Cell(child, false, rows.Length);
				double w = AvailableFor(cols, c, cs, availableSize.Width), h = AvailableFor(rows, r, rs, availableSize.Height);
				child.Measure(new Size(w, h));
			}
			double[] colSizes = this.Sizes(true, availableSize.Width, true), rowSizes = this.Sizes(false, availableSize.Height, true);
			double width = 0, height = 0;
			foreach (double s in colSizes) width += s;
			foreach (double s in rowSizes) height += s;
			foreach (UIElement child in this.Children)
			{
				var (c, cs) = Cell(child, true, cols.Length);
				var (r, rs) = Cell(child, false, rows.Length);
				// A spanning child here raises only the grid's total desired size, not the sizes
				// of the columns or rows it covers, which the phone would widen to fit it.
				if (cs > 1) width = Math.Max(width, child.DesiredSize.Width);
				if (rs > 1) height = Math.Max(height, child.DesiredSize.Height);
			}
			return new Size(width, height);
		}

		private static double AvailableFor(GridLength[] lengths, int start, int span, double available)
		{
			double total = 0;
			for (int i = start; i < start + span; i++)
			{
				if (lengths[i].IsAbsolute) total += lengths[i].Value;
				else if (lengths.Length == 1 || lengths[i].IsStar && !double.IsInfinity(available)) return Math.Min(available, double.IsInfinity(available) ? available : available);
				else return double.PositiveInfinity;
			}
			return total;
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			double[] colSizes = this.Sizes(true, finalSize.Width, false), rowSizes = this.Sizes(false, finalSize.Height, false);
			for (int i = 0; i < this.ColumnDefinitions.Count; i++) this.ColumnDefinitions[i].ActualWidth = colSizes[i];
			for (int i = 0; i < this.RowDefinitions.Count; i++) this.RowDefinitions[i].ActualHeight = rowSizes[i];
			foreach (UIElement child in this.Children)
			{
				var (c, cs) = Cell(child, true, colSizes.Length);
				var (r, rs) = Cell(child, false, rowSizes.Length);
				child.Arrange(new Rect(Span(colSizes, 0, c), Span(rowSizes, 0, r), Span(colSizes, c, cs), Span(rowSizes, r, rs)));
			}
			return finalSize;
		}
	}

	public partial class Border : FrameworkElement
	{
		public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(Border), new PropertyMetadata(null, (d, e) => ((Border)d).ChildChanged((UIElement)e.OldValue, (UIElement)e.NewValue)));
		public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Border), null);
		public static readonly DependencyProperty BorderBrushProperty = DependencyProperty.Register("BorderBrush", typeof(Brush), typeof(Border), null);
		public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(Border), null);
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(Border), null);
		public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness), typeof(Border), null);

		public UIElement Child { get { return (UIElement)this.GetValue(ChildProperty); } set { this.SetValue(ChildProperty, value); } }
		public Brush Background { get { return (Brush)this.GetValue(BackgroundProperty); } set { this.SetValue(BackgroundProperty, value); } }
		public Brush BorderBrush { get { return (Brush)this.GetValue(BorderBrushProperty); } set { this.SetValue(BorderBrushProperty, value); } }
		public Thickness BorderThickness { get { return (Thickness)this.GetValue(BorderThicknessProperty); } set { this.SetValue(BorderThicknessProperty, value); } }
		public CornerRadius CornerRadius { get { return (CornerRadius)this.GetValue(CornerRadiusProperty); } set { this.SetValue(CornerRadiusProperty, value); } }
		public Thickness Padding { get { return (Thickness)this.GetValue(PaddingProperty); } set { this.SetValue(PaddingProperty, value); } }

		private void ChildChanged(UIElement oldChild, UIElement newChild)
		{
			if (oldChild != null) this.RemoveVisualChild(oldChild);
			if (newChild is FrameworkElement fe) fe.LogicalParent = this;
			if (newChild != null) this.AddVisualChild(newChild);
		}

		internal override bool HitsSelf { get { return this.Background != null || this.BorderBrush != null; } }

		private Thickness Edge()
		{
			Thickness b = this.BorderThickness, p = this.Padding;
			return new Thickness(b.Left + p.Left, b.Top + p.Top, b.Right + p.Right, b.Bottom + p.Bottom);
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			Thickness t = this.Edge();
			double w = t.Left + t.Right, h = t.Top + t.Bottom;
			if (this.Child == null) return new Size(w, h);
			this.Child.Measure(new Size(Math.Max(0, availableSize.Width - w), Math.Max(0, availableSize.Height - h)));
			return new Size(this.Child.DesiredSize.Width + w, this.Child.DesiredSize.Height + h);
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			Thickness t = this.Edge();
			this.Child?.Arrange(new Rect(t.Left, t.Top, Math.Max(0, finalSize.Width - t.Left - t.Right), Math.Max(0, finalSize.Height - t.Top - t.Bottom)));
			return finalSize;
		}
	}

	/// <summary>Text; its measured size is an estimate from the font size (nothing is drawn).</summary>
	public sealed partial class TextBlock : FrameworkElement
	{
		private static void Invalidate(DependencyObject d, DependencyPropertyChangedEventArgs e) { LayoutManager.Invalidate(); }

		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(string.Empty, Invalidate));
		public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register("FontSize", typeof(double), typeof(TextBlock), new PropertyMetadata(20.0, Invalidate));
		public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(TextBlock), null);
		public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(TextBlock), new PropertyMetadata(TextAlignment.Left));
		public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(TextBlock), new PropertyMetadata(TextWrapping.NoWrap));
		public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness), typeof(TextBlock), null);

		public string Text { get { return (string)this.GetValue(TextProperty); } set { this.SetValue(TextProperty, value); } }
		public double FontSize { get { return (double)this.GetValue(FontSizeProperty); } set { this.SetValue(FontSizeProperty, value); } }
		public Brush Foreground { get { return (Brush)this.GetValue(ForegroundProperty); } set { this.SetValue(ForegroundProperty, value); } }
		public TextAlignment TextAlignment { get { return (TextAlignment)this.GetValue(TextAlignmentProperty); } set { this.SetValue(TextAlignmentProperty, value); } }
		public TextWrapping TextWrapping { get { return (TextWrapping)this.GetValue(TextWrappingProperty); } set { this.SetValue(TextWrappingProperty, value); } }
		public Thickness Padding { get { return (Thickness)this.GetValue(PaddingProperty); } set { this.SetValue(PaddingProperty, value); } }

		protected override Size MeasureOverride(Size availableSize)
		{
			string text = this.Text ?? string.Empty;
			Thickness p = this.Padding;
			// The phone measures text with real font metrics and wraps it at the available width.
			// This stub ignores availableSize and TextWrapping and estimates the size from the
			// font size alone. For example, "Hello" at FontSize 20 with no padding gives 5 × 20 ×
			// 0.5 = 50 wide and 20 × 1.33 = 26.6 tall, on one line however narrow the space.
			return new Size(text.Length * this.FontSize * 0.5 + p.Left + p.Right, this.FontSize * 1.33 + p.Top + p.Bottom);
		}
	}

	public sealed partial class Image : FrameworkElement
	{
		public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(Image), null);
		public ImageSource Source { get { return (ImageSource)this.GetValue(SourceProperty); } set { this.SetValue(SourceProperty, value); } }
	}

	// ---- items ----

	public sealed partial class ItemCollection : ObservableCollection<object> { }

	public partial class ItemContainerGenerator
	{
		internal readonly List<DependencyObject> Containers = new List<DependencyObject>();
		internal readonly List<object> Items = new List<object>();

		public DependencyObject ContainerFromIndex(int index) { return index >= 0 && index < this.Containers.Count ? this.Containers[index] : null; }
		public object ItemFromContainer(DependencyObject container) { int i = this.Containers.IndexOf(container); return i < 0 ? DependencyProperty.UnsetValue : this.Items[i]; }
	}

	public partial class ItemsControl : Control
	{
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsControl), new PropertyMetadata(null, (d, e) => ((ItemsControl)d).ItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));
		public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControl), new PropertyMetadata(null, (d, e) => ((ItemsControl)d).Regenerate()));
		public static readonly DependencyProperty ItemsPanelProperty = DependencyProperty.Register("ItemsPanel", typeof(ItemsPanelTemplate), typeof(ItemsControl), null);

		internal Panel ItemsHost;

		public ItemsControl()
		{
			this.Items = new ItemCollection();
			// On the phone, changing Items while ItemsSource is set throws
			// InvalidOperationException, and Items shows the source's items. In this stub, such a
			// change is ignored: no OnItemsChanged and no new containers. Items also keeps its own
			// separate content, while View supplies the items that containers are made from.
			this.Items.CollectionChanged += (s, e) => { if (this.ItemsSource == null) { this.OnItemsChanged(e); this.Regenerate(); } };
			this.ItemContainerGenerator = new ItemContainerGenerator();
		}

		public ItemCollection Items { get; }
		public ItemContainerGenerator ItemContainerGenerator { get; }
		public IEnumerable ItemsSource { get { return (IEnumerable)this.GetValue(ItemsSourceProperty); } set { this.SetValue(ItemsSourceProperty, value); } }
		public DataTemplate ItemTemplate { get { return (DataTemplate)this.GetValue(ItemTemplateProperty); } set { this.SetValue(ItemTemplateProperty, value); } }
		public ItemsPanelTemplate ItemsPanel { get { return (ItemsPanelTemplate)this.GetValue(ItemsPanelProperty); } set { this.SetValue(ItemsPanelProperty, value); } }

		private void ItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
		{
			if (oldValue is INotifyCollectionChanged oldNotify) oldNotify.CollectionChanged -= this.SourceCollectionChanged;
			if (newValue is INotifyCollectionChanged newNotify) newNotify.CollectionChanged += this.SourceCollectionChanged;
			this.OnItemsSourceChanged(oldValue, newValue);
			this.Regenerate();
		}

		private void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.OnItemsChanged(e);
			this.Regenerate();
		}

		protected virtual void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue) { }
		protected virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e) { }

		internal IEnumerable View { get { return this.ItemsSource ?? this.Items; } }

		protected virtual bool IsItemItsOwnContainerOverride(object item) { return item is UIElement; }
		protected virtual DependencyObject GetContainerForItemOverride() { return new ContentPresenter(); }

		protected virtual void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			if (element == item) return;
			if (element is ContentPresenter presenter)
			{
				presenter.ContentTemplate = this.ItemTemplate;
				presenter.Content = item;
			}
			else if (element is ContentControl control)
			{
				control.ContentTemplate = this.ItemTemplate;
				control.Content = item;
			}
		}

		protected virtual void ClearContainerForItemOverride(DependencyObject element, object item) { }

		internal override FrameworkElement BuildDefaultTemplate(Dictionary<string, DependencyObject> names)
		{
			return new ItemsPresenter { TemplatedParent = this };
		}

		/// <summary>Makes one container per item in the items host.</summary>
		internal void Regenerate()
		{
			Panel host = this.ItemsHost;
			if (host == null) return;
			ItemContainerGenerator generator = this.ItemContainerGenerator;
			// Each change rebuilds every container from the whole view. All containers are
			// cleared, the host's children are removed, and new containers are made, so no
			// container or its template tree survives an add or a remove. The phone instead adds
			// and removes only the containers of the changed items.
			for (int i = 0; i < generator.Containers.Count; i++) this.ClearContainerForItemOverride(generator.Containers[i], generator.Items[i]);
			generator.Containers.Clear();
			generator.Items.Clear();
			host.Children.Clear();
			foreach (object item in this.View)
			{
				DependencyObject container = this.IsItemItsOwnContainerOverride(item) ? (DependencyObject)item : this.GetContainerForItemOverride();
				this.PrepareContainerForItemOverride(container, item);
				generator.Containers.Add(container);
				generator.Items.Add(item);
				if (container is UIElement element) host.Children.Add(element);
			}
		}
	}

	public partial class ItemsPresenter : FrameworkElement
	{
		internal override bool EnsureTemplate()
		{
			if (this.VisualChildren.Count > 0 || !(this.TemplatedParent is ItemsControl owner)) return false;
			Panel panel = owner.ItemsPanel?.LoadPanel() ?? new StackPanel();
			panel.IsItemsHost = true;
			owner.ItemsHost = panel;
			this.AddVisualChild(panel);
			owner.Regenerate();
			return true;
		}
	}

	public partial class Button : ButtonBase { }

	public partial class CheckBox : ToggleButton { }
}

namespace System.Windows.Controls.Primitives
{
	public abstract partial class ButtonBase : ContentControl
	{
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonBase), new PropertyMetadata(null, (d, e) => ((ButtonBase)d).CommandChanged((ICommand)e.OldValue, (ICommand)e.NewValue)));
		public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), new PropertyMetadata(null, (d, e) => ((ButtonBase)d).UpdateCanExecute()));
		public static readonly DependencyProperty ClickModeProperty = DependencyProperty.Register("ClickMode", typeof(ClickMode), typeof(ButtonBase), null);
		public static readonly DependencyProperty IsPressedProperty = DependencyProperty.Register("IsPressed", typeof(bool), typeof(ButtonBase), null);

		public ICommand Command { get { return (ICommand)this.GetValue(CommandProperty); } set { this.SetValue(CommandProperty, value); } }
		public object CommandParameter { get { return this.GetValue(CommandParameterProperty); } set { this.SetValue(CommandParameterProperty, value); } }
		public ClickMode ClickMode { get { return (ClickMode)this.GetValue(ClickModeProperty); } set { this.SetValue(ClickModeProperty, value); } }
		public bool IsPressed { get { return (bool)this.GetValue(IsPressedProperty); } protected internal set { this.SetValue(IsPressedProperty, value); } }

		public event RoutedEventHandler Click;

		private void CommandChanged(ICommand oldCommand, ICommand newCommand)
		{
			if (oldCommand != null) oldCommand.CanExecuteChanged -= this.CanExecuteChanged;
			if (newCommand != null) newCommand.CanExecuteChanged += this.CanExecuteChanged;
			this.UpdateCanExecute();
		}

		private void CanExecuteChanged(object sender, EventArgs e) { this.UpdateCanExecute(); }

		private void UpdateCanExecute()
		{
			// This stub writes the command's state into IsEnabled itself, replacing any value set
			// in markup or code. An executable command re-enables a button that was set
			// IsEnabled=False. Setting Command back to null leaves IsEnabled at whatever the last
			// CanExecute gave. On the phone, the command's state and IsEnabled are combined, and
			// neither overwrites the other.
			if (this.Command != null) this.IsEnabled = this.Command.CanExecute(this.CommandParameter);
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			if (!this.IsEnabled) return;
			this.IsPressed = true;
			if (this.ClickMode == ClickMode.Press) this.OnClick();
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			bool pressed = this.IsPressed;
			this.IsPressed = false;
			if (this.IsEnabled && pressed && this.ClickMode == ClickMode.Release) this.OnClick();
		}

		protected virtual void OnClick()
		{
			this.Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
			ICommand command = this.Command;
			if (command != null && command.CanExecute(this.CommandParameter)) command.Execute(this.CommandParameter);
		}
	}

	public partial class ToggleButton : ButtonBase
	{
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleButton), new PropertyMetadata(false));
		public static readonly DependencyProperty IsThreeStateProperty = DependencyProperty.Register("IsThreeState", typeof(bool), typeof(ToggleButton), null);

		public bool? IsChecked { get { return (bool?)this.GetValue(IsCheckedProperty); } set { this.SetValue(IsCheckedProperty, value); } }
		public bool IsThreeState { get { return (bool)this.GetValue(IsThreeStateProperty); } set { this.SetValue(IsThreeStateProperty, value); } }

		protected override void OnClick()
		{
			this.OnToggle();
			base.OnClick();
		}

		protected internal virtual void OnToggle()
		{
			bool? value = this.IsChecked;
			this.IsChecked = value == true ? (this.IsThreeState ? (bool?)null : false) : value == false ? true : (bool?)false;
		}
	}

	public static partial class LayoutInformation
	{
		public static Rect GetLayoutSlot(FrameworkElement element) { return element.LayoutSlot; }
	}
}
