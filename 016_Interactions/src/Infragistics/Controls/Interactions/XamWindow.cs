using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using Infragistics.Input;
using System.Windows.Media.Animation;
using System.Windows.Markup;

namespace Infragistics.Controls.Interactions
{
	/// <summary>
	/// A control that represents a window.
	/// </summary>
	[TemplatePart(Name = HiddenPresenterName, Type = typeof(ContentPresenter))]
	[ContentPropertyAttribute("Content")]
	public class XamWindow : Control
	{
		#region Constructors

		/// <summary>
		/// Every window shares one Storage, and any code can replace it.
		/// </summary>
		static XamWindow()
		{
			Storage = new DefaultXamWindowStorage();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public XamWindow()
		{
			this.DefaultStyleKey = typeof(XamWindow);

			this.InitializeComponents();

			this.Loaded += new RoutedEventHandler(WindowLoaded);

			// Any exception from SetWatermark is ignored, so construction always completes.
			try
			{
				TrialHelper.SetWatermark(this);
			}
			catch { }
		}

		#endregion

		#region Members

		/// <summary>
		/// Measured in seconds.
		/// </summary>
		private const double AnimationDuration = 0.5;
		private const string HiddenPresenterName = "HiddenPresenter";
		private static readonly SolidColorBrush TransparentBrush = new SolidColorBrush(Colors.Transparent);

		private ContentPresenter _hiddenPresenter;
		private Canvas _canvas;
		private Canvas _modalCanvas;
		private Rectangle _modalRectangle;
		private ContentControl _windowContentControl;
		private Panel _ancestorPanel;
		private PhoneApplicationFrame _rootFrame;
		private PhoneApplicationPage _page;
		private GestureListener _windowContentControlGestureListener;
		private GestureListener _modalRectangleGestureListener;
		private bool _isTemplateApplied;
		private bool _isComponentsLoaded;
		private bool _waitForOtherComponents;
		private bool _isFirstOpening = true;
		private bool _isReady;
        /// <summary>
        /// The declared size of _originalContent, captured when that content is first sized.
        /// </summary>
        private Size _originalContentSize = Size.Empty;
        private FrameworkElement _originalContent;
		private bool _appBarVisibility;
		private bool _isOpening;
		private bool _mustBeClosed;
		private bool _isAnimationRun;
		private Storyboard _openingStoryboard;
		private Storyboard _closingStoryboard;

		#endregion
		#region Properties

		#region Content

		/// <summary>
		/// Identifies the <see cref="Content"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
			"Content",
			typeof(object),
			typeof(XamWindow),
			new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the content of the <see cref="XamWindow"/>.
		/// </summary>
		/// <seealso cref="ContentProperty"/>
		public object Content
		{
			get { return GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}

		#endregion

		#region ContentTemplate

		/// <summary>
		/// Identifies the <see cref="ContentTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register(
			"ContentTemplate",
			typeof(DataTemplate),
			typeof(XamWindow),
			new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the data template used to display the content of the <see cref="XamWindow"/>.
		/// </summary>
		/// <seealso cref="ContentTemplateProperty"/>
		public DataTemplate ContentTemplate
		{
			get { return (DataTemplate)GetValue(ContentTemplateProperty); }
			set { SetValue(ContentTemplateProperty, value); }
		}

		#endregion

		#region IsOpen

		/// <summary>
		/// Identifies the <see cref="IsOpen"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
			"IsOpen",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(false, IsOpenPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates whether the XamWindow is open or closed. 
		/// If `true`, the window is visible; if `false`, the window is hidden.
		/// </summary>
		/// <seealso cref="IsOpenProperty"/>
		public bool IsOpen
		{
			get { return (bool)GetValue(IsOpenProperty); }
			set { SetValue(IsOpenProperty, value); }
		}

		/// <summary>
		/// Closed is raised on every change to false, even when Close returns early. One case is
		/// Open setting IsOpen to false because ShowAgain is off. _mustBeClosed is still false
		/// then, so nothing is torn down, but listeners still get Closed.
		/// </summary>
		private static void IsOpenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if ((bool)e.NewValue)
			{
				window.Open();
			}
			else
			{
				window.Close();
				window.OnClosed(EventArgs.Empty);
			}
		}

		#endregion

		#region IsFullScreen

		/// <summary>
		/// Identifies the <see cref="IsFullScreen"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsFullScreenProperty = DependencyProperty.Register(
			"IsFullScreen",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(false, IsFullScreenPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates whether the XamWindow occupies the whole visual area (`true`) or not (`false`).
		/// </summary>
		/// <seealso cref="IsFullScreenProperty"/>
		public virtual bool IsFullScreen
		{
			get { return (bool)GetValue(IsFullScreenProperty); }
			set { SetValue(IsFullScreenProperty, value); }
		}

		/// <summary>
		/// Size and position are recomputed only once Open has finished preparing. UpdateLayout
		/// then lets the layout handler apply the change.
		/// </summary>
		private static void IsFullScreenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (window.IsOpen)
			{
				if (window._isReady)
				{
					window.SetContentSize();
					window.SetWindowPosition();
				}
				window.UpdateLayout();
			}
		}

		#endregion

		#region IsModal

		/// <summary>
		/// Identifies the <see cref="IsModal"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsModalProperty = DependencyProperty.Register(
			"IsModal",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(false, IsModalPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates whether the page where the XamWindow is opened is disabled (`true`) or not (`false`).
		/// </summary>
		/// <seealso cref="IsModalProperty"/>
		public bool IsModal
		{
			get { return (bool)GetValue(IsModalProperty); }
			set { SetValue(IsModalProperty, value); }
		}

		private static void IsModalPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (window.IsOpen)
			{
				window.AdjustModalRectangleVisibilityAndFill();
			}
		}

		#endregion

		#region ModalBrush

		/// <summary>
		/// Identifies the <see cref="ModalBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ModalBrushProperty = DependencyProperty.Register(
			"ModalBrush",
			typeof(Brush),
			typeof(XamWindow),
			new PropertyMetadata(null, ModalBrushPropertyChanged));

		/// <summary>
		/// Gets or sets the brush to paint the rectangle paints the area outside the XamWindow when it is modal.
		/// </summary>
		/// <seealso cref="ModalBrushProperty"/>
		public Brush ModalBrush
		{
			get { return (Brush)GetValue(ModalBrushProperty); }
			set { SetValue(ModalBrushProperty, value); }
		}

		private static void ModalBrushPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (window.IsOpen)
			{
				window.AdjustModalRectangleVisibilityAndFill();
			}
		}

		#endregion

		#region ModalBrushOpacity

		/// <summary>
		/// Identifies the <see cref="ModalBrushOpacity"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ModalBrushOpacityProperty = DependencyProperty.Register(
			"ModalBrushOpacity",
			typeof(double),
			typeof(XamWindow),
			new PropertyMetadata(0.9, ModalBrushOpacityPropertyChanged));

		/// <summary>
		/// Gets or sets the opacity of the rectangle which paints the area outside the XamWindow when it is opened as modal.
		/// </summary>
		/// <seealso cref="ModalBrushOpacityProperty"/>
		public double ModalBrushOpacity
		{
			get { return (double)GetValue(ModalBrushOpacityProperty); }
			set { SetValue(ModalBrushOpacityProperty, value); }
		}

		private static void ModalBrushOpacityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (window.IsOpen)
			{
				window.AdjustModalRectangleVisibilityAndFill();
			}
		}

		#endregion

		#region HorizontalPosition

		/// <summary>
		/// Identifies the <see cref="HorizontalPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HorizontalPositionProperty = DependencyProperty.Register(
			"HorizontalPosition",
			typeof(Controls.Interactions.HorizontalPosition),
			typeof(XamWindow),
			new PropertyMetadata(Infragistics.Controls.Interactions.HorizontalPosition.Center, PositionPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates the initial horizontal positioning of the XamWindow.
		/// </summary>
		/// <seealso cref="HorizontalPositionProperty"/>
		public HorizontalPosition HorizontalPosition
		{
			get { return (HorizontalPosition)GetValue(HorizontalPositionProperty); }
			set { SetValue(HorizontalPositionProperty, value); }
		}

		private static void PositionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (window.IsOpen)
			{
				if (window._isReady)
				{
					window.SetWindowPosition();
				}
				window.UpdateLayout();
			}
		}

		#endregion

		#region VerticalPosition

		/// <summary>
		/// Identifies the <see cref="VerticalPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty VerticalPositionProperty = DependencyProperty.Register(
			"VerticalPosition",
			typeof(Controls.Interactions.VerticalPosition),
			typeof(XamWindow),
			new PropertyMetadata(Infragistics.Controls.Interactions.VerticalPosition.Center, PositionPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates the initial vertical positioning of the XamWindow.
		/// </summary>
		/// <seealso cref="VerticalPositionProperty"/>
		public VerticalPosition VerticalPosition
		{
			get { return (VerticalPosition)GetValue(VerticalPositionProperty); }
			set { SetValue(VerticalPositionProperty, value); }
		}

		#endregion

		#region HorizontalOffset

		/// <summary>
		/// Identifies the <see cref="HorizontalOffset"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register(
			"HorizontalOffset",
			typeof(double),
			typeof(XamWindow),
			new PropertyMetadata(0d, HorizontalOffsetPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates the horizontal distance between <see cref="Content"/> and the selected <see cref="HorizontalPosition"/>.
		/// </summary>
		/// <seealso cref="HorizontalOffsetProperty"/>
		public double HorizontalOffset
		{
			get { return (double)GetValue(HorizontalOffsetProperty); }
			set { SetValue(HorizontalOffsetProperty, value); }
		}

		/// <summary>
		/// The offset change is applied as a delta to the current Canvas.Left. For example,
		/// changing the offset from 10 to 25 moves the window 15 to the right.
		/// </summary>
		private static void HorizontalOffsetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (window.IsOpen)
			{
				double oldValue = (double)e.OldValue;
				double newValue = (double)e.NewValue;
				double delta = newValue - oldValue;

				double left = (double)window._windowContentControl.GetValue(Canvas.LeftProperty);

				window._windowContentControl.SetValue(Canvas.LeftProperty, left + delta);
			}
		}

		#endregion

		#region VerticalOffset

		/// <summary>
		/// Identifies the <see cref="VerticalOffset"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register(
			"VerticalOffset",
			typeof(double),
			typeof(XamWindow),
			new PropertyMetadata(0d, VerticalOffsetPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates the vertical distance between <see cref="Content"/> and the selected <see cref="VerticalPosition"/>.
		/// </summary>
		/// <seealso cref="VerticalOffsetProperty"/>
		public double VerticalOffset
		{
			get { return (double)GetValue(VerticalOffsetProperty); }
			set { SetValue(VerticalOffsetProperty, value); }
		}

		/// <summary>
		/// The same delta rule applies vertically: going from 0 to -40 moves the window up by 40.
		/// </summary>
		private static void VerticalOffsetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (window.IsOpen)
			{
				double oldValue = (double)e.OldValue;
				double newValue = (double)e.NewValue;
				double delta = newValue - oldValue;

				double top = (double)window._windowContentControl.GetValue(Canvas.TopProperty);

				window._windowContentControl.SetValue(Canvas.TopProperty, top + delta);
			}
		}

		#endregion

		#region IsClosedOnBackButton

		/// <summary>
		/// Identifies the <see cref="IsClosedOnBackButton"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsClosedOnBackButtonProperty = DependencyProperty.Register(
			"IsClosedOnBackButton",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(true));

		/// <summary>
		/// Gets or sets a value that indicates whether the XamWindow is closed when BackKeyPress event is fired (`true`) or not (`false`).
		/// </summary>
		/// <seealso cref="IsClosedOnBackButtonProperty"/>
		public bool IsClosedOnBackButton
		{
			// A modal window always reports true here, whatever value is stored.
			get { return IsModal || (bool)GetValue(IsClosedOnBackButtonProperty); }
			set { SetValue(IsClosedOnBackButtonProperty, value); }
		}

		#endregion

		#region IsAppBarHidden

		/// <summary>
		/// Identifies the <see cref="IsAppBarHidden"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsAppBarHiddenProperty = DependencyProperty.Register(
			"IsAppBarHidden",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(false, IsAppBarHiddenPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates whether the XamWindow has to hide the application bar (`true`) or not (`false`).
		/// </summary>
		/// <seealso cref="IsAppBarHiddenProperty"/>
		public bool IsAppBarHidden
		{
			get { return (bool)GetValue(IsAppBarHiddenProperty); }
			set { SetValue(IsAppBarHiddenProperty, value); }
		}

		private static void IsAppBarHiddenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (window.IsOpen)
			{
				if ((bool)e.NewValue)
				{
					window.SaveAppBarStatus();
				}
				else
				{
					window.RestoreAppBarStatus();
				}
			}
		}

		#endregion

		#region IsClosedOnOutsideTap

		/// <summary>
		/// Identifies the <see cref="IsClosedOnOutsideTap"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsClosedOnOutsideTapProperty = DependencyProperty.Register(
			"IsClosedOnOutsideTap",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(false, IsClosedOnOutsideTapPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates whether a tap outside the XamWindow causes the closing of it (`true`) or not (`false`).
		/// </summary>
		/// <seealso cref="IsClosedOnOutsideTapProperty"/>
		public bool IsClosedOnOutsideTap
		{
			get { return (bool)GetValue(IsClosedOnOutsideTapProperty); }
			set { SetValue(IsClosedOnOutsideTapProperty, value); }
		}

		private static void IsClosedOnOutsideTapPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (window.IsOpen)
			{
				window.AdjustModalRectangleVisibilityAndFill();
			}
		}

		#endregion

		#region UseOpenAnimation

		/// <summary>
		/// Identifies the <see cref="UseOpenAnimation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UseOpenAnimationProperty = DependencyProperty.Register(
			"UseOpenAnimation",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(true));

		/// <summary>
		/// Gets or sets a value that indicates whether an animation runs when the XamWindow is opened (`true`) or not (`false`).
		/// </summary>
		/// <seealso cref="UseOpenAnimationProperty"/>
		public bool UseOpenAnimation
		{
			get { return (bool)GetValue(UseOpenAnimationProperty); }
			set { SetValue(UseOpenAnimationProperty, value); }
		}

		#endregion

		#region UseCloseAnimation

		/// <summary>
		/// Identifies the <see cref="UseCloseAnimation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UseCloseAnimationProperty = DependencyProperty.Register(
			"UseCloseAnimation",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(true));

		/// <summary>
		/// Gets or sets a value that indicates whether an animation runs when the XamWindow is closed (`true`) or not (`false`).
		/// </summary>
		/// <seealso cref="UseCloseAnimationProperty"/>
		public bool UseCloseAnimation
		{
			get { return (bool)GetValue(UseCloseAnimationProperty); }
			set { SetValue(UseCloseAnimationProperty, value); }
		}

		#endregion

		#region ShowAgain

		/// <summary>
		/// Identifies the <see cref="ShowAgain"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ShowAgainProperty = DependencyProperty.Register(
			"ShowAgain",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(true, ShowAgainPropertyChanged));

		/// <summary>
		/// Gets or sets a value that indicates whether the XamWindow is shown again (`true`) or not (`false`).
		/// </summary>
		/// <seealso cref="ShowAgainProperty"/>
		public bool ShowAgain
		{
			get { return (bool)GetValue(ShowAgainProperty); }
			set { SetValue(ShowAgainProperty, value); }
		}

		/// <summary>
		/// ShowAgain is persisted under UniqueKey. With a null or empty key nothing is stored.
		/// </summary>
		private static void ShowAgainPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamWindow window = (XamWindow)d;
			if (!string.IsNullOrEmpty(window.UniqueKey))
			{
				Storage[window.UniqueKey] = (bool)e.NewValue;
			}
		}

		#endregion

		#region ForceShowAgain

		/// <summary>
		/// Identifies the <see cref="ForceShowAgain"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ForceShowAgainProperty = DependencyProperty.Register(
			"ForceShowAgain",
			typeof(bool),
			typeof(XamWindow),
			new PropertyMetadata(false));

		/// <summary>
		/// Gets or sets a value that indicates whether the XamWindow is shown also when the <see cref="ShowAgain"/> property is `false`.
		/// </summary>
		/// <seealso cref="ForceShowAgainProperty"/>
		public bool ForceShowAgain
		{
			get { return (bool)GetValue(ForceShowAgainProperty); }
			set { SetValue(ForceShowAgainProperty, value); }
		}

		#endregion

		#region UniqueKey

		/// <summary>
		/// Identifies the <see cref="UniqueKey"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UniqueKeyProperty = DependencyProperty.Register(
			"UniqueKey",
			typeof(string),
			typeof(XamWindow),
			new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the unique key associated to the XamWindow.
		/// </summary>
		/// <seealso cref="UniqueKeyProperty"/>
		public string UniqueKey
		{
			get { return (string)GetValue(UniqueKeyProperty); }
			set { SetValue(UniqueKeyProperty, value); }
		}

		#endregion

		#region Storage

		/// <summary>
		/// Gets or sets the storage used to store the XamWindow.ShowAgain property.
		/// </summary>
		public static IXamWindowStorage Storage { get; set; }

		#endregion

		private Brush Background { get; set; }
		private Brush BorderBrush { get; set; }
		private Thickness BorderThickness { get; set; }
		#endregion

		#region Events

		#region CloseOnBackButton

		/// <summary>
		/// CloseOnBackButton event.
		/// </summary>
		public event EventHandler<EventArgs> CloseOnBackButton;
		/// <summary>
		/// Method that raises the CloseOnBackButton event.
		/// </summary>
		protected virtual void OnCloseOnBackButton(System.EventArgs e)
		{
			if (this.CloseOnBackButton != null)
				CloseOnBackButton(this, e);
		}

		#endregion

		#region Closed

		/// <summary>
		/// Closed event.
		/// </summary>
		public event EventHandler<EventArgs> Closed;
		/// <summary>
		/// Method that raises the Closed event.
		/// </summary>
		protected virtual void OnClosed(System.EventArgs e)
		{
			if (this.Closed != null)
				Closed(this, e);
		}

		#endregion

		#endregion

		#region Methods

		/// <summary>
		/// Both fades animate the content control's opacity for AnimationDuration seconds: 0 to 1
		/// when opening and 1 to 0 when closing.
		/// </summary>
		private void InitializeComponents()
		{
			this._canvas = new Canvas();

			this._windowContentControl = new ContentControl();
			this._windowContentControl.SetBinding(ContentControl.ContentTemplateProperty, new System.Windows.Data.Binding("ContentTemplate") { Source = this });
			this._canvas.Children.Add(_windowContentControl);

			this._modalCanvas = new Canvas();

			this._modalRectangle = new Rectangle();
			this._modalCanvas.Children.Add(_modalRectangle);

			this._openingStoryboard = new Storyboard();
			DoubleAnimation opacityOpeningAnimation = new DoubleAnimation()
			{
				From = 0,
				To = 1,
				Duration = new Duration(TimeSpan.FromSeconds(XamWindow.AnimationDuration))
			};
			Storyboard.SetTargetProperty(opacityOpeningAnimation, new PropertyPath(Canvas.OpacityProperty));
			this._openingStoryboard.Completed += new EventHandler(OnOpeningStoryboardCompleted);
			this._openingStoryboard.Children.Add(opacityOpeningAnimation);

			this._closingStoryboard = new Storyboard();
			DoubleAnimation opacityClosingAnimation = new DoubleAnimation()
			{
				From = 1,
				To = 0,
				Duration = new Duration(TimeSpan.FromSeconds(XamWindow.AnimationDuration))
			};
			Storyboard.SetTargetProperty(opacityClosingAnimation, new PropertyPath(Canvas.OpacityProperty));
			this._closingStoryboard.Completed += new EventHandler(OnClosingStoryboardCompleted);
			this._closingStoryboard.Children.Add(opacityClosingAnimation);
		}

		#region Template

		/// <summary>
		/// Builds the visual tree for the <see cref="XamWindow"/> control when a new template is applied.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// The hidden presenter is kept at zero size and collapsed once loaded. Without this
			// template part, _isTemplateApplied stays false.
			this._hiddenPresenter = GetTemplateChild(HiddenPresenterName) as ContentPresenter;
			if (this._hiddenPresenter != null)
			{
				this._hiddenPresenter.Width = 0;
				this._hiddenPresenter.Height = 0;
				this._hiddenPresenter.Loaded += new RoutedEventHandler(HiddenPresenterLoaded);
				this._isTemplateApplied = true;
			}
		}

		#endregion

		#region Managing open and close

		private void WindowLoaded(object sender, RoutedEventArgs e)
		{
			this._isComponentsLoaded = true;
		}

		private void HiddenPresenterLoaded(object sender, RoutedEventArgs e)
		{
			this._hiddenPresenter.Visibility = Visibility.Collapsed;
			this._isComponentsLoaded = true;
		}

		private void OnOpeningStoryboardCompleted(object sender, EventArgs e)
		{
			this._isOpening = false;
		}

		/// <summary>
		/// The canvas is removed only if the window is still closed when the fade ends. A window
		/// reopened during the fade keeps its canvas.
		/// </summary>
		private void OnClosingStoryboardCompleted(object sender, EventArgs e)
		{
			if (!this.IsOpen)
			{
				this.RemoveCanvasFromPanel();
				if (this.IsAppBarHidden)
				{
					this.RestoreAppBarStatus();
				}
			}
		}

		private void Open()
		{
			if (DesignerProperties.GetIsInDesignMode(this))
			{
				return;
			}

			// _mustBeClosed stays false until every handler below is attached. Because of that, a
			// close that lands while Open is retrying or returning early skips teardown instead of
			// detaching handlers that were never attached.
			this._mustBeClosed = false;
			this._isReady = false;

			// With a non-empty UniqueKey, the stored flag decides whether the window appears. A
			// key not yet in Storage counts as true and is written as true. When the flag is false
			// and ForceShowAgain is off, IsOpen is reset and nothing is shown.
			if (this.UniqueKey != null && this.UniqueKey.Length > 0)
			{
				bool show;
				if (!Storage.TryGetValue(this.UniqueKey, out show))
				{
					show = true;
					Storage[this.UniqueKey] = true;
				}

				this.ShowAgain = show;

				if (!this.ShowAgain && !this.ForceShowAgain)
				{
					IsOpen = false;
					return;
				}
			}

			// A RootVisual that is not yet set casts to null and opening is retried on a later
			// dispatcher turn. A root that is not a PhoneApplicationFrame makes the cast throw.
			this._rootFrame = (PhoneApplicationFrame)Application.Current.RootVisual;
			if (this._rootFrame == null)
			{
				this.EnqueueOpen();
				return;
			}

			this._page = XamVisualTreeHelper.GetPhoneApplicationPage();
			if (this._page == null)
			{
				this.EnqueueOpen();
				return;
			}

			// The first Panel found under the root frame hosts both overlay canvases.
			this._ancestorPanel = XamVisualTreeHelper.FindVisualDescendant<Panel>(this._rootFrame);
			if (this._ancestorPanel == null)
			{
				this.EnqueueOpen();
				return;
			}

			// Opening waits for both the template and the Loaded event. On the first miss it only
			// retries on a later dispatcher turn. On the next miss, a control with no visual
			// parent is added to the ancestor panel and removed at once, and opening then
			// continues without waiting again. A control that already has a parent keeps retrying
			// for as long as it stays unloaded.
			if (!this._isTemplateApplied || !this._isComponentsLoaded)
			{
				if (!this._waitForOtherComponents)
				{
					this._waitForOtherComponents = true;
					this.EnqueueOpen();
					return;
				}

				if (VisualTreeHelper.GetParent(this) == null)
				{
					this._ancestorPanel.Children.Add(this);
					this._ancestorPanel.Children.Remove(this);
				}
				else
				{
					this.EnqueueOpen();
					return;
				}
			}

			// On the first opening, the hidden presenter's content is cleared before Content is
			// bound to the window's content control. This keeps one element from being hosted by
			// both, since an element can have only one parent. The storyboards are also aimed at
			// the content control's opacity here, once per control.
			if (this._isFirstOpening)
			{
				if (this._hiddenPresenter != null)
				{
					this._hiddenPresenter.Content = null;
				}
				this._windowContentControl.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("Content") { Source = this });

				Storyboard.SetTarget(this._openingStoryboard.Children[0], this._windowContentControl);
				Storyboard.SetTarget(this._closingStoryboard.Children[0], this._windowContentControl);

				this._isFirstOpening = false;
			}

			// _isReady must be true before the canvas joins the tree, because the position
			// callbacks check it. The layout and unload handlers are attached before
			// AddCanvasToPanel so that the first layout pass, which starts the open animation, is
			// not missed.
			this._isReady = true;
			if (this.IsAppBarHidden)
			{
				this.SaveAppBarStatus();
			}

			this._isAnimationRun = false;

			this._canvas.LayoutUpdated += new EventHandler(CanvasLayoutUpdated);
			this._canvas.Unloaded += new RoutedEventHandler(CanvasUnloaded);
			this.AddCanvasToPanel();

			// While _isOpening is true, outside taps are ignored. It is cleared when the open
			// animation completes, or on a later dispatcher turn when no animation is used.
			this._isOpening = true;
			this._modalRectangle.ManipulationStarted += new EventHandler<ManipulationStartedEventArgs>(OnModalRectangleManipulationStarted);
			this._page.BackKeyPress += new EventHandler<CancelEventArgs>(OnPageBackKeyPress);
			this._windowContentControlGestureListener = GestureService.GetGestureListener(this._windowContentControl);
			this._windowContentControlGestureListener.GestureBegin += new EventHandler<Infragistics.Input.GestureEventArgs>(OnWindowContentControlGestureBegin);
			this._modalRectangleGestureListener = GestureService.GetGestureListener(this._modalRectangle);
			this._modalRectangleGestureListener.GestureBegin += new EventHandler<Infragistics.Input.GestureEventArgs>(OnModalRectangleGestureBegin);
			this._canvas.UpdateLayout();

			this._mustBeClosed = true;
		}

		/// <summary>
		/// Open is re-run later on the UI thread, only if IsOpen is still true when it runs.
		/// </summary>
		private void EnqueueOpen()
		{
			this._canvas.Dispatcher.BeginInvoke(() => { if (this.IsOpen) { this.Open(); } });
		}

		/// <summary>
		/// This runs on every layout pass while the window is open, so size and position follow
		/// page changes. _isAnimationRun limits the open animation, or the direct jump to full
		/// opacity, to the first pass after each Open.
		/// </summary>
		private void CanvasLayoutUpdated(object sender, EventArgs e)
		{
			if (this.IsOpen)
			{
				this.SetContentSize();
				this.SetWindowPosition();
				this.SetModalRectanglePosition();

				if (!this._isAnimationRun)
				{
					this._isAnimationRun = true;
					if (this.UseOpenAnimation)
					{
						this._openingStoryboard.Begin();
					}
					else
					{
						this._windowContentControl.Opacity = 1;
						this.FinishOpening();
					}
				}
			}
		}

		private void FinishOpening()
		{
			this._canvas.Dispatcher.BeginInvoke(() => { this._isOpening = false; });
		}

		/// <summary>
		/// The content's declared Width and Height are captured once for each content element
		/// and restored whenever full screen is off. Example: content 300x200 on a 480x800 page
		/// becomes 480x800 in full screen and returns to 300x200 afterwards. An unset size is
		/// captured as NaN and so stays automatic.
		/// </summary>
		private void SetContentSize()
		{
            var frameworkContent = this._windowContentControl.Content as FrameworkElement;
            if (frameworkContent != null)
            {
                if (frameworkContent != this._originalContent)
                {
                    this._originalContent = frameworkContent;
                    this._originalContentSize = new Size(frameworkContent.Width, frameworkContent.Height);
                }

                double width, height;

                if (this.IsFullScreen)
                {
                    width = this._page.ActualWidth;
                    height = this._page.ActualHeight;
                }
                else
                {
                    width = this._originalContentSize.Width;
                    height = this._originalContentSize.Height;
                }

                frameworkContent.Width = width;
                frameworkContent.Height = height;
            }
		}

		/// <summary>
		/// Full screen puts the window at the page origin and ignores offsets. Otherwise the
		/// position comes from the page size and the content's DesiredSize plus the offsets, then
		/// is mapped into canvas coordinates.
		/// </summary>
		private void SetWindowPosition()
		{
			if (this._page == null)
			{
				return;
			}

			Point position = new Point(0, 0);

			PhoneApplicationPage placementElement = this._page;

			if (!this.IsFullScreen)
			{
				Size placementElementSize = new Size(this._page.ActualWidth, this._page.ActualHeight);
				Size contentSize = this._windowContentControl.DesiredSize;

				position = this.CalculateRelativePosition(placementElementSize, contentSize);
				position.X += this.HorizontalOffset;
				position.Y += this.VerticalOffset;
			}

			GeneralTransform transform;
			try
			{
				transform = placementElement.TransformToVisual(this._canvas);
			}
			catch (ArgumentException)
			{
				this.IsOpen = false;
				return;
			}

			Point point = transform.Transform(position);

			this._windowContentControl.SetValue(Canvas.TopProperty, point.Y);
			this._windowContentControl.SetValue(Canvas.LeftProperty, point.X);
		}

		/// <summary>
		/// Positions are relative to the page. Example: on a page 480 wide with content 300 wide,
		/// Center gives x = 90 and Right gives x = 180. Content larger than the page gives negative
		/// values.
		/// </summary>
		private Point CalculateRelativePosition(Size placementElementSize, Size contentSize)
		{
			double x = 0;
			double y = 0;

			// Horizontal position
			switch (this.HorizontalPosition)
			{
				case HorizontalPosition.Left:
					x = 0;
					break;
				case HorizontalPosition.Center:
					x = placementElementSize.Width / 2 - contentSize.Width / 2;
					break;
				case HorizontalPosition.Right:
					x = placementElementSize.Width - contentSize.Width;
					break;
			}

			// Vertical position
			switch (this.VerticalPosition)
			{
				case VerticalPosition.Top:
					y = 0;
					break;
				case VerticalPosition.Center:
					y = placementElementSize.Height / 2 - contentSize.Height / 2;
					break;
				case VerticalPosition.Bottom:
					y = placementElementSize.Height - contentSize.Height;
					break;
			}

			return new Point(x, y);
		}

		private void SetModalRectanglePosition()
		{
			if (!this.IsOpen)
			{
				return;
			}
			// In any landscape orientation the frame's width and height are swapped for the
			// rectangle. Example: a frame reporting 480x800 gives an 800x480 rectangle.
			bool placementElementBoundIsRotated = false;
			switch (this._page.Orientation)
			{
				case PageOrientation.Landscape:
				case PageOrientation.LandscapeLeft:
				case PageOrientation.LandscapeRight:
					placementElementBoundIsRotated = true;
					break;
			}

			this._modalRectangle.Width = placementElementBoundIsRotated ? this._rootFrame.ActualHeight : this._rootFrame.ActualWidth;
			this._modalRectangle.Height = placementElementBoundIsRotated ? this._rootFrame.ActualWidth : this._rootFrame.ActualHeight;

			Point placementElementPosition = new Point(0, 0);
			// The frame's origin is mapped into the modal canvas, so the rectangle starts at the
			// frame's top-left corner.
			Point point = this._rootFrame.TransformToVisual(this._modalCanvas).Transform(placementElementPosition);

			this._modalRectangle.SetValue(Canvas.LeftProperty, point.X);
			this._modalRectangle.SetValue(Canvas.TopProperty, point.Y);
		}

		private void CanvasUnloaded(object sender, RoutedEventArgs e)
		{
			this.IsOpen = false;
		}

		/// <summary>
		/// The modal canvas is added before the window canvas, so the window sits above the overlay
		/// in the panel. The Contains checks make repeated opens add each canvas only once.
		/// </summary>
		private void AddCanvasToPanel()
		{
			UIElementCollection children = this._ancestorPanel.Children;

			this.AdjustModalRectangleVisibilityAndFill();

			if (!children.Contains(this._modalCanvas))
			{
				children.Add(this._modalCanvas);
			}

			if (this.IsModal)
			{
				this.SetFocusToPage();
			}

			if (!children.Contains(this._canvas))
			{
				children.Add(this._canvas);
			}
		}

		/// <summary>
		/// Focus needs IsTabStop on the page. It is set just for this call, then put back to its
		/// previous value.
		/// </summary>
		private void SetFocusToPage()
		{
			bool isTabStop = this._page.IsTabStop;
			this._page.IsTabStop = true;
			this._page.Focus();
			this._page.IsTabStop = isTabStop;
		}

		/// <summary>
		/// The rectangle is collapsed unless it is needed. When modal it is painted with
		/// ModalBrush. When it only catches outside taps, it is filled transparent so it receives
		/// touches without dimming the page.
		/// </summary>
		private void AdjustModalRectangleVisibilityAndFill()
		{
			this._modalRectangle.Opacity = this.ModalBrushOpacity;

			this._modalRectangle.Visibility = Visibility.Collapsed;

			if (this.IsModal)
			{
				this._modalRectangle.Fill = this.ModalBrush;
				this._modalRectangle.Visibility = Visibility.Visible;
			}
			else
			{
				if (this.IsClosedOnOutsideTap)
				{
					this._modalRectangle.Fill = XamWindow.TransparentBrush;
					this._modalRectangle.Visibility = Visibility.Visible;
				}
			}
		}

		/// <summary>
		/// The touch origin and the content's top-left corner are both mapped to frame coordinates.
		/// A touch outside the content's bounds closes the window; touches inside leave it open.
		/// </summary>
		private void OnModalRectangleManipulationStarted(object sender, ManipulationStartedEventArgs e)
		{
			if (this.IsOpen && !this._isOpening && this.IsClosedOnOutsideTap)
			{
				var contentPosition =
					this._windowContentControl.TransformToVisual(this._rootFrame).Transform(
						new Point(0, 0));

				Point relativePoint = e.ManipulationContainer.TransformToVisual(this._rootFrame).Transform(e.ManipulationOrigin);

				Rect contentRectangle = new Rect(
					contentPosition,
					new Size(this._windowContentControl.ActualWidth, this._windowContentControl.ActualHeight));

				if (!contentRectangle.Contains(relativePoint))
				{
					IsOpen = false;
				}
			}
		}

		/// <summary>
		/// Any open window closes on the back key. Navigation is cancelled, and CloseOnBackButton
		/// raised, only when IsClosedOnBackButton is true. Otherwise the back navigation goes ahead
		/// as well.
		/// </summary>
		private void OnPageBackKeyPress(object sender, CancelEventArgs e)
		{
			if (this.IsOpen)
			{
				this.IsOpen = false;

				if (this.IsClosedOnBackButton)
				{
					this.OnCloseOnBackButton(EventArgs.Empty);
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Gestures on the content are marked handled.
		/// </summary>
		private static void OnWindowContentControlGestureBegin(object sender, Infragistics.Input.GestureEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Gestures on the overlay are marked handled too.
		/// </summary>
		private void OnModalRectangleGestureBegin(object sender, Infragistics.Input.GestureEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Layout and unload handlers are removed first. This stops the closing window from being
		/// repositioned, and stops its removal from firing CanvasUnloaded again. With the close
		/// animation, removal and app bar restore wait for the storyboard to complete.
		/// </summary>
		private void Close()
		{
			if (!this._mustBeClosed)
			{
				return;
			}

			this._canvas.LayoutUpdated -= new EventHandler(CanvasLayoutUpdated);
			this._canvas.Unloaded -= new RoutedEventHandler(CanvasUnloaded);
			if (this.UseCloseAnimation)
			{
				this._closingStoryboard.Begin();
			}
			else
			{
				this.RemoveCanvasFromPanel();
				if (this.IsAppBarHidden)
				{
					this.RestoreAppBarStatus();
				}

				// Without the close animation, the content is left transparent until the next
				// opening sets its opacity again.
				this._windowContentControl.Opacity = 0;
			}

			this._modalRectangle.ManipulationStarted -= new EventHandler<ManipulationStartedEventArgs>(OnModalRectangleManipulationStarted);
			this._page.BackKeyPress -= new EventHandler<CancelEventArgs>(OnPageBackKeyPress);
			this._windowContentControlGestureListener.GestureBegin -= new EventHandler<Infragistics.Input.GestureEventArgs>(OnWindowContentControlGestureBegin);
			this._modalRectangleGestureListener.GestureBegin -= new EventHandler<Infragistics.Input.GestureEventArgs>(OnModalRectangleGestureBegin);
		}

		private void RemoveCanvasFromPanel()
		{
			UIElementCollection children = this._ancestorPanel.Children;

			if (children.Contains(this._canvas))
			{
				children.Remove(this._canvas);
			}

			if (children.Contains(this._modalCanvas))
			{
				children.Remove(this._modalCanvas);
			}
		}
		#endregion

		#region AppBar

		/// <summary>
		/// The app bar's previous visibility is remembered, so restoring returns it to that state
		/// rather than forcing it visible.
		/// </summary>
		private void SaveAppBarStatus()
		{
			if (this._page != null && this._page.ApplicationBar != null)
			{
				this._appBarVisibility = this._page.ApplicationBar.IsVisible;
				this._page.ApplicationBar.IsVisible = false;
			}
		}

		private void RestoreAppBarStatus()
		{
			if (this._page != null && this._page.ApplicationBar != null)
			{
				this._page.ApplicationBar.IsVisible = this._appBarVisibility;
			}
		}

		#endregion

		#endregion
	}
}
