using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;

namespace Infragistics.Controls.Interactions
{
	/// <summary>
	/// Represents a popup control that looks like a balloon.
	/// This is similar to a tooltip with more customization options, most important of which is the ability to have animations played, which tooltips do not support.
	/// </summary>
	[TemplatePart(Name = HiddenPresenterName, Type = typeof(ContentPresenter))]
	[ContentProperty("Content")]
	public class XamInfoBox : Control
	{
		private const string HiddenPresenterName = "HiddenPresenter";
		private const int MinArrowHorizontalHalfBase = 20;
		private const int MinArrowVerticalHalfBase = 20;

		#region Storage

		/// <summary>
		/// Gets or sets an <see cref="IXamWindowStorage"/> object used to control whether or not the <see cref="XamInfoBox"/> should show again or not. 
		/// This is mainly used when the Advanced Feature is used. 
		/// This value can only be set once.
		/// </summary>
		/// <remarks>
		/// <para><b>Notes for the WinRT platform:</b> <br />
		/// In some cases it has been shown that the standard <see cref="IXamWindowStorage"/> cannot be used. If this is the case, please contact support.
		/// </para>
		/// </remarks>
		public static IXamWindowStorage Storage { get { return XamWindow.Storage; } set { XamWindow.Storage = value; } }
		#endregion //Storage

		#region Dependency Properties


		#region Content
		/// <summary>
		/// Dependency property to back the <see cref="Content"/> property.
		/// </summary>
		public static readonly DependencyProperty ContentProperty =
			DependencyProperty.Register("Content", typeof(object), typeof(XamInfoBox), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the content of the <see cref="XamInfoBox"/> control.
		/// </summary>
		/// <value>
		/// A <strong>System.Object</strong> value that specifies the content of a
		/// <see cref="XamInfoBox"/> control. The default is null.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>The <strong>XamInfoBox</strong> control&nbsp;has a sizing model similar to a content control.The control will 
		/// first measure the content it needs based on Desired Size, and then the XamInfoBox will take up the size that it
		/// wants independent of parents and siblings. The control is intended to be placed in layout panels but its 
		/// behavior is a more like that of a floating Border.</para>
		/// <para>There is no logic to account for whether or not the box is positioned where it is cut off.</para>
		/// <para><b>Notes for the WinRT platform:</b><br />
		/// The <strong>UseOpenAnimation</strong> and <strong>UseCloseAnimation</strong> properties have no effect. 
		/// The animation used to open and close these windows are defined via their <i>Open</i> and <i>Closed</i> visual states defined in the control's XAML template.</para> 
		/// </remarks>
		public object Content
		{
			get { return GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}
		#endregion //Content

		#region ContentTemplate
		/// <summary>
		/// Dependency property to back the <see cref="ContentTemplate"/> property.
		/// </summary>
		public static readonly DependencyProperty ContentTemplateProperty =
			DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(XamInfoBox), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the data template for this <see cref="XamInfoBox"/> control.
		/// </summary>
		/// <value>
		/// A <strong>System.Windows.DataTemplate</strong> value that specifies the
		/// data template for this <see cref="XamInfoBox"/> control. The default is null.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>The <see cref="Content">Content property</see> defines the data for the XamInfoBox.
		/// The <strong>ContentTemplate</strong> property is used to display the Content; however, the
		/// DataTemplate has more than just the Content but the entire XamInfoBox control, including its chrome.
		/// The <strong>XamInfoBox</strong> control&nbsp;has a sizing model similar to a content control.The control will 
		/// first measure the content it needs based on Desired Size, and then the XamInfoBox will take up the size that it
		/// wants independent of parents and siblings. The control is intended to be placed in layout panels but its 
		/// behavior is a more like that of a floating Border.</para>
		/// <para>There is no logic to account for whether or not the box is positioned where it is cut off.</para>
		/// </remarks>
		public DataTemplate ContentTemplate
		{
			get { return (DataTemplate)GetValue(ContentTemplateProperty); }
			set { SetValue(ContentTemplateProperty, value); }
		}
		#endregion //ContentTemplate

		#region IsOpen
		/// <summary>
		/// Dependency property to back the <see cref="IsOpen"/> property.
		/// </summary>
		public static readonly DependencyProperty IsOpenProperty =
			DependencyProperty.Register("IsOpen", typeof(bool), typeof(XamInfoBox), new PropertyMetadata(false, IsOpenPropertyChanged));

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="XamInfoBox"/> is being shown or not.
		/// </summary>
		/// <value>
		/// A <strong>System.Boolean</strong> value that indicates whether the
		/// <see cref="XamInfoBox"/> control is shown. The default is false.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>This is the primary way to show or close the InfoBox.</para>
		/// </remarks>
		public bool IsOpen
		{
			get { return (bool)GetValue(IsOpenProperty); }
			set { SetValue(IsOpenProperty, value); }
		}

		private static void IsOpenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamInfoBox owner = d as XamInfoBox;
			bool open = (bool)e.NewValue;
			// Runs only on an actual change, so this never calls Open or Close twice in a row.
			if ( open )
				owner.Open();
			else
				owner.Close();
		}
		#endregion //IsOpen

		#region RelativeToElement
		/// <summary>
		/// Dependency property to back the <see cref="RelativeToElement"/> property.
		/// </summary>
		public static readonly DependencyProperty RelativeToElementProperty =
			DependencyProperty.Register("RelativeToElement", typeof(FrameworkElement), typeof(XamInfoBox), new PropertyMetadata(null, RelativeToElementPropertyChanged));

		/// <summary>
		/// Gets or sets the <see cref="FrameworkElement"/> that will be the parent container for this <see cref="XamInfoBox"/>.
		/// </summary>
		/// <value>
		/// A <strong>System.Windows.FrameworkElement</strong> value that specifies the
		/// parent used to position this <see cref="XamInfoBox"/> control. The default is null.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>When a RelativeToElement is provided the <see cref="XamInfoBox"/>'s position is relative to it as defined by the 
		/// <see cref="RelativeToElementPlacement"/> property.</para>
		/// <para>There is logic that prevents the <strong>XamInfoBox</strong> from falling off-screen, so that the user can always see the
		/// <strong>XamInfoBox</strong> although it may not follow the placement defined by the PointerShape and PointerLength.</para>
		/// </remarks>
		public FrameworkElement RelativeToElement
		{
			get { return (FrameworkElement)GetValue(RelativeToElementProperty); }
			set { SetValue(RelativeToElementProperty, value); }
		}

		private static void RelativeToElementPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamInfoBox owner = d as XamInfoBox;
			// Repositions only while open, since _page is set by Open, which returns early in
			// design mode.
			if (owner.IsOpen && owner._page != null && !DesignerProperties.GetIsInDesignMode(owner))
				owner.UpdatePositioning();
		}
		#endregion //RelativeToElement

		#region RelativeToElementPlacement
		/// <summary>
		/// Dependency property to back the <see cref="RelativeToElementPlacement"/> property.
		/// </summary>
		public static readonly DependencyProperty RelativeToElementPlacementProperty =
			DependencyProperty.Register("RelativeToElementPlacement", typeof(Placement), typeof(XamInfoBox), new PropertyMetadata(Placement.Top));

		/// <summary>
		/// Gets or sets the placement of this <see cref="XamInfoBox"/> relative to the element provided by the <see cref="RelativeToElement"/> property.
		/// </summary>
		/// <value>
		/// A <strong>Placement</strong> value that specifies
		/// the where to place the <see cref="XamInfoBox"/> relative to the element. The default is Top.
		/// </value>
		/// <remarks>
		/// <para>Once an option is specified a pointer will be shown indicating the <strong>RelativeToElement</strong> that the <strong>XamInfoBox</strong> is anchored on.
		/// The <strong>XamInfoBox</strong> will be placed above, below or on one of the four corners the element. A default arrow polyline will always be shown, though the size and 
		/// position can be specified using the various pointer properties. Lastly, although an attempt is made to place the pointer exactly on the <strong>RelativeToElement</strong>,
		/// its position may be adjusted in order to keep the whole pointer visible on screen.</para>
		/// </remarks>
		/// <seealso cref="PointerLength"/>
		/// <seealso cref="PointerBaseLength"/>
		public Placement RelativeToElementPlacement
		{
			get { return (Placement)GetValue(RelativeToElementPlacementProperty); }
			set { SetValue(RelativeToElementPlacementProperty, value); }
		}
		#endregion //RelativeToElementPlacement

		#region PointerBaseLength
		/// <summary>
		/// Dependency property to back the <see cref="PointerBaseLength"/> property.
		/// </summary>
		public static readonly DependencyProperty PointerBaseLengthProperty =
			DependencyProperty.Register("PointerBaseLength", typeof(double), typeof(XamInfoBox), new PropertyMetadata(80d, PointerBaseLengthPropertyChanged));

		/// <summary>
		/// Gets or sets the size of the base of the pointer arrow/triangle.
		/// </summary>
		/// <value>
		/// A <strong>System.Double</strong> value that specifies the size of the base of
		/// the pointer arrow/triangle. The default is 80.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>A &quot;base&quot; size is used for all pointer triangle calculations provided that this size is not too big. If it is too big compared to the
		/// size of the InfoBox&quot;window&quot; then a dynamic calculation is performed. To see this effect increase your base size to a very high number. The 
		/// pointer will remain the same width as the &quot;window&quot; of the InfoBox and not get any larger.</para>
		/// </remarks>
		public double PointerBaseLength
		{
			get { return (double)GetValue(PointerBaseLengthProperty); }
			set { SetValue(PointerBaseLengthProperty, value); }
		}

		private static void PointerBaseLengthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamInfoBox owner = d as XamInfoBox;
			// Makes the next Update redraw even if the tip has not moved, since the base width
			// changed.
			owner._anyChange = true;
		}
		#endregion //PointerBaseLength

		#region PointerLength
		/// <summary>
		/// Dependency property to back the <see cref="PointerLength"/> property.
		/// </summary>
		public static readonly DependencyProperty PointerLengthProperty =
			DependencyProperty.Register("PointerLength", typeof(double), typeof(XamInfoBox), new PropertyMetadata(30d));

		/// <summary>
		/// Gets or sets the direct length of the pointer (arrow, arrowhead or triangle).
		/// </summary>
		/// <value>
		/// A <strong>System.Double</strong> value that specifies the direct length of the
		/// pointer (arrow, arrowhead or triangle). The default is 30.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>This is the direct distance between the XamInfoBox&quot;window&quot; and the end point of the pointer; however all of the attention and 
		/// housekeeping is done with the associated control - the InfoBox experience means usually that you must tap the <strong>RelativeToElement</strong>
		/// to see what is being pointed to.</para>
		/// </remarks>
		public double PointerLength
		{
			get { return (double)GetValue(PointerLengthProperty); }
			set { SetValue(PointerLengthProperty, value); }
		}

		private double ArrowHeight
		{
			// Space reserved between element and box. The defaults give 30 + 0 = 30, or 32 with a
			// disconnected shape.
			get { return HasDisconnectedPointer ? PointerLength + PointerOffset + DisconnectedPointerOffset : PointerLength + PointerOffset; }
		}
		#endregion //PointerLength

		#region PointerOffset
		/// <summary>
		/// Dependency property to back the <see cref="PointerOffset"/> property.
		/// </summary>
		public static readonly DependencyProperty PointerOffsetProperty =
			DependencyProperty.Register("PointerOffset", typeof(double), typeof(XamInfoBox), new PropertyMetadata(0d));

		/// <summary>
		/// Gets or sets a distance to offset the pointer point from the <see cref="XamInfoBox"/>'s RelativeToElement
		/// </summary>
		/// <value>
		/// A <strong>System.Double</strong> value that specifies the distance to
		/// offset the pointer point from the element. The default is 0.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>The <strong>PointerOffset</strong> amounts to the <strong>RelativeToElement</strong>'s padding. It only makes sense to use this property
		/// if the pointer does not have DisconnectedPointer as a shape. Otherwise, you should simply use the DisconnectedPointerOffset.</para>
		/// <para>If the pointer is trying to be drawn together with the <strong>RelativeToElement</strong>, but there is not enough space, as determined
		/// by the base length and pointer length, then some space large enough to accomodate the whole pointer will be left blank. If you wish not to
		/// have to deal with edge cases such as this, use DisconnectedPointerOffset.</para>
		/// </remarks>
		/// <seealso cref="DisconnectedPointerOffset"/>
		public double PointerOffset
		{
			get { return (double)GetValue(PointerOffsetProperty); }
			set { SetValue(PointerOffsetProperty, value); }
		}
		#endregion //PointerOffset

		#region IsClosedOnOutsideTap
		/// <summary>
		/// Dependency property to back the <see cref="IsClosedOnOutsideTap"/> property.
		/// </summary>
		public static readonly DependencyProperty IsClosedOnOutsideTapProperty =
			DependencyProperty.Register("IsClosedOnOutsideTap", typeof(bool), typeof(XamInfoBox), new PropertyMetadata(true, IsClosedOnOutsideTapPropertyChanged));

		/// <summary>
		/// Gets or sets a value indicating whether the InfoBox will be closed when the user clicks outside it.
		/// </summary>
		/// <value>
		/// A <strong>System.Boolean</strong> value that indicates whether the
		/// InfoBox will disappear when the user clicks outside it. The default is true.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>This property refers to a direct child property of the InfoBox&quot;window&quot; that allows standard modal behavior (user can click outside
		/// the window, to a degree the designer chooses - see <see cref="XamWindow.IsModal"/>), modified modal behavior (the window is modal, but tapping outside it
		/// closes it - the standard InfoBox behavior) and truly modal behavior (the window is completely modal and the user must tap a button to close it).</para>
		/// <para>Use this property when using the normal pop-up modality by itself. This does not mean that the <strong>IsModal</strong> property will be 
		/// assumed to be false and its value ignored, but that this property will override it at 
		/// the level of <see cref="XamWindow"/>.</para>
		/// </remarks>
		/// <seealso cref="XamWindow.IsModal"/>
		public bool IsClosedOnOutsideTap
		{
			get { return (bool)GetValue(IsClosedOnOutsideTapProperty); }
			set { SetValue(IsClosedOnOutsideTapProperty, value); }
		}

		private static void IsClosedOnOutsideTapPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamInfoBox owner = d as XamInfoBox;
			// _window is created in the constructor, so forwarding always finds it.
			owner._window.IsClosedOnOutsideTap = (bool)e.NewValue;
		}
		#endregion //IsClosedOnOutsideTap

		#region IsClosedOnBackButton

		/// <summary>
		/// Dependency property to back the <see cref="IsClosedOnBackButton"/> property.
		/// </summary>
		public static readonly DependencyProperty IsClosedOnBackButtonProperty = 
			DependencyProperty.Register("IsClosedOnBackButton", typeof(bool), typeof(XamInfoBox), new PropertyMetadata(true, IsClosedOnBackButtonPropertyChanged));

		/// <summary>
		/// Gets or sets a value indicating whether or not the popup will close when the 'back' hardware button is pressed.
		/// </summary>
		/// <value>A <strong>System.Boolean</strong> value that indicates whether or not the popup will close when the 'back' hardware button is pressed. This property defaults to <i>True</i>.</value>
		/// <remarks>
		/// <para></para>
		/// <para>This property refers to a direct child property of the InfoBox&quot;window&quot; that allows standard modal behavior (user can click outside
		/// the window, to a degree the designer chooses - see <see cref="XamWindow.IsModal"/>), modified modal behavior (the window is modal, but tapping outside it
		/// closes it - the standard InfoBox behavior) and truly modal behavior (the window is completely modal and the user must tap a button to close it).</para>
		/// <para>Use this property when using the normal pop-up modality by itself. This does not mean that the <strong>IsModal</strong> property will be 
		/// assumed to be false and its value ignored, but that this property will override it at 
		/// the level of <see cref="XamWindow"/>.</para>
		/// </remarks>
		/// <seealso cref="XamWindow.IsModal"/>
		public bool IsClosedOnBackButton
		{
            get { return (bool)GetValue(IsClosedOnBackButtonProperty); }
            set { SetValue(IsClosedOnBackButtonProperty, value); }
        }

		private static void IsClosedOnBackButtonPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamInfoBox owner = d as XamInfoBox;
			owner._window.IsClosedOnBackButton = (bool)e.NewValue;
		}
		#endregion

		#region PointerBackground
		/// <summary>
		/// Dependency property to back the <see cref="PointerBackground"/> property.
		/// </summary>
		public static readonly DependencyProperty PointerBackgroundProperty =
			DependencyProperty.Register("PointerBackground", typeof(Brush), typeof(XamInfoBox), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the brush used on the area inside the pointer shape of the InfoBox.
		/// </summary>
		/// <value>
		/// A <strong>System.Windows.Media.Brush</strong> value that is used to
		/// paint the background of the area inside the pointer (if the pointer shape supports such an effect).
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>Please note that this property is 
		/// not equal to the old SilverlightControl's <strong>PointerFill</strong>, because it refers to the inside of the Pointer and not its stroke.</para>
		/// <para>This property is relevant mostly when using the disconnected pointer shapes, since the other shapes are drawn as part of the main InfoBox.</para>
		/// <para>If the pointer shape has a unique stroke, you can simply use the PointerBorder properties to specify a specific stroke.</para>
		/// </remarks>
		public Brush PointerBackground
		{
			get { return (Brush)GetValue(PointerBackgroundProperty); }
			set { SetValue(PointerBackgroundProperty, value); }
		}
		#endregion //PointerBackground

		#region PointerBorderBrush
		/// <summary>
		/// Dependency property to back the <see cref="PointerBorderBrush"/> property.
		/// </summary>
		public static readonly DependencyProperty PointerBorderBrushProperty =
			DependencyProperty.Register("PointerBorderBrush", typeof(Brush), typeof(XamInfoBox), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the brush used on the stroke of the pointer shape of the InfoBox.
		/// </summary>
		/// <value>
		/// A <strong>System.Windows.Media.Brush</strong> value that is used to
		/// paint the band of the area outlining the pointer (if the pointer shape supports such an effect).
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>If the pointer does not support a border, this property is ignored.</para>
		/// </remarks>
		public Brush PointerBorderBrush
		{
			get { return (Brush)GetValue(PointerBorderBrushProperty); }
			set { SetValue(PointerBorderBrushProperty, value); }
		}
		#endregion //PointerBorderBrush

		#region PointerBorderThickness
		/// <summary>
		/// Dependency property to back the <see cref="PointerBorderThickness"/> property.
		/// </summary>
		public static readonly DependencyProperty PointerBorderThicknessProperty =
			DependencyProperty.Register("PointerBorderThickness", typeof(double), typeof(XamInfoBox), new PropertyMetadata(1d));

		/// <summary>
		/// Gets or sets the thickness of the pointer shape's border.
		/// </summary>
		/// <value>
		/// A <strong>System.Double</strong> value that is the thickness of the pointer's outlining stroke. The default is 1.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>If the pointer shape does not have a border this property has no effect.</para>
		/// </remarks>
		public double PointerBorderThickness
		{
			get { return (double)GetValue(PointerBorderThicknessProperty); }
			set { SetValue(PointerBorderThicknessProperty, value); }
		}
		#endregion //PointerBorderThickness

		#region CornerRadius
		/// <summary>
		/// Dependency property to back the <see cref="CornerRadius"/> property.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty =
			DependencyProperty.Register("CornerRadius", typeof(double), typeof(XamInfoBox), new PropertyMetadata(10d, CornerRadiusPropertyChanged));

		/// <summary>
		/// Gets or the radius of the corners of this <see cref="XamInfoBox"/>.
		/// </summary>
		/// <value>
		/// A <strong>System.Double</strong> value that specifies the radius of the corners of the
		/// <see cref="XamInfoBox"/> control. The default is 10.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>A rounded corner/bezier is used when this value is positive.</para>
		/// </remarks>
		public double CornerRadius
		{
			get { return (double)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}

		private static void CornerRadiusPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamInfoBox owner = d as XamInfoBox;

			// this makes sure that the content is never overrun by the corner radius.
			owner._chromeContentControl.Margin = new Thickness(owner.CornerRadius);
			// this adjusts the path with the new corner radius.
			owner._pathManager.AdjustCornerRadius(owner.CornerRadius);
		}
		#endregion //CornerRadius

		#region PointerShape
		/// <summary>
		/// Dependency property to back the <see cref="PointerShape"/> property.
		/// </summary>
		public static readonly DependencyProperty PointerShapeProperty =
			DependencyProperty.Register("PointerShape", typeof(PointerShape), typeof(XamInfoBox), new PropertyMetadata(PointerShape.StraightPointer));

		/// <summary>
		/// Gets or sets the shape type of the pointer.
		/// </summary>
		/// <value>
		/// A <strong>PointerShape</strong> value that specifies how to draw the pointer to the
		/// <see cref="RelativeToElement"/> element. The default is StraightPointer.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>Please note that this enum has 3 values that are backwards compatible with the old control: StraightPointer, CurlyPointer and TagPointer.
		/// However, the TagPointer is slightly different from the old behavior and your results may differ.</para>
		/// <para>Two new values exist - DisconnectedTrianglePointer and DisconnectedArrowHeadPointer.</para> 
		/// </remarks>
		/// <seealso cref="PointerShape"/>
		public PointerShape PointerShape
		{
			get { return (PointerShape)GetValue(PointerShapeProperty); }
			set { SetValue(PointerShapeProperty, value); }
		}
		#endregion //PointerShape

		#region DisconnectedPointerOffset
		/// <summary>
		/// Dependency property to back the <see cref="DisconnectedPointerOffset"/> property.
		/// </summary>
		public static readonly DependencyProperty DisconnectedPointerOffsetProperty =
			DependencyProperty.Register("DisconnectedPointerOffset", typeof(double), typeof(XamInfoBox), new PropertyMetadata(2d));

		/// <summary>
		/// Gets or sets the distance that the pointer will be &quot;disconnected&quot; from the InfoBox. 
		/// </summary>
		/// <value>
		/// A <strong>System.Double</strong> value that specifies how to draw the pointer to the
		/// <see cref="RelativeToElement"/> element. The default is 2.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>This property defaults to 2. This amount of space is what is responsible for the &quot;disconnect&quot; between the arrow and InfoBox.
		/// This can be seen clearly by either setting this property to 0 or setting the PointerShape to StraightPointer.</para>
		/// </remarks>
		public double DisconnectedPointerOffset
		{
			get { return (double)GetValue(DisconnectedPointerOffsetProperty); }
			set { SetValue(DisconnectedPointerOffsetProperty, value); }
		}
		#endregion //DisconnectedPointerOffset

		#region UseOpenAnimation
		/// <summary>
		/// Dependency property to back the <see cref="UseOpenAnimation"/> property.
		/// </summary>
		public static readonly DependencyProperty UseOpenAnimationProperty =
			DependencyProperty.Register("UseOpenAnimation", typeof(bool), typeof(XamInfoBox), new PropertyMetadata(true, UseOpenAnimationPropertyChanged));

		/// <summary>
		/// Gets or sets a value indicating whether the XamInfoBox animates when opening.
		/// </summary>
		/// <value>
		/// A <strong>System.Boolean</strong> value that indicates whether the
		/// animation should or should not be shown when the XamInfoBox is opened. 
		/// The default is true.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>The value is passed on to the underlying <see cref="XamWindow"/>.</para>
		/// </remarks>
		/// <seealso cref="UseCloseAnimation"/>
		public bool UseOpenAnimation
		{
			get { return (bool)GetValue(UseOpenAnimationProperty); }
			set { SetValue(UseOpenAnimationProperty, value); }
		}

		private static void UseOpenAnimationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamInfoBox owner = d as XamInfoBox;
			owner._window.UseOpenAnimation = (bool)e.NewValue;
		}
		#endregion //UseOpenAnimation

		#region UseCloseAnimation
		/// <summary>
		/// Dependency property to back the <see cref="UseCloseAnimation"/> property.
		/// </summary>
		public static readonly DependencyProperty UseCloseAnimationProperty =
			DependencyProperty.Register("UseCloseAnimation", typeof(bool), typeof(XamInfoBox), new PropertyMetadata(true, UseCloseAnimationPropertyChanged));

		/// <summary>
		/// Gets or sets a value indicating whether the XamInfoBox animates when closing.
		/// </summary>
		/// <value>
		/// A <strong>System.Boolean</strong> value that indicates whether the
		/// animation should or should not be shown when the XamInfoBox is closed. The default is true.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>The value is passed on to the underlying <see cref="XamWindow"/>.</para>
		/// </remarks>
		/// <seealso cref="UseOpenAnimation"/>
		public bool UseCloseAnimation
		{
			get { return (bool)GetValue(UseCloseAnimationProperty); }
			set { SetValue(UseCloseAnimationProperty, value); }
		}

		private static void UseCloseAnimationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamInfoBox owner = d as XamInfoBox;
			owner._window.UseCloseAnimation = (bool)e.NewValue;
		}
		#endregion //UseCloseAnimation

		#region FloatingMargin
		/// <summary>
		/// Dependency property to back the <see cref="FloatingMargin"/> property.
		/// </summary>
		public static readonly DependencyProperty FloatingMarginProperty =
			DependencyProperty.Register("FloatingMargin", typeof(Thickness), typeof(XamInfoBox), new PropertyMetadata(new Thickness(0)));

		/// <summary>
		/// Gets or sets a separation between the InfoBox and its element to always keep in view. If this envelope can fit the screen, it will be.
		/// </summary>
		/// <value>
		/// A <strong>System.Windows.Thickness</strong> value that specifies an enveloping rectangle that the InfoBox and the <see cref="RelativeToElement"/> 
		/// are to be inside of. The default is 0.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>This enveloping rectangle is placed around the <see cref="XamInfoBox"/> and the <see cref="RelativeToElement"/>, which means
		/// that if it fits the screen it will always be fully visible.</para>
		/// </remarks>
		public Thickness FloatingMargin
		{
			get { return (Thickness)GetValue(FloatingMarginProperty); }
			set { SetValue(FloatingMarginProperty, value); }
		}
		#endregion //FloatingMargin

		#region ShowAgain
		/// <summary>
		/// Dependency property to back the <see cref="ShowAgain"/> property.
		/// </summary>
		public static readonly DependencyProperty ShowAgainProperty = 
			DependencyProperty.Register("ShowAgain", typeof(bool), typeof(XamInfoBox), 
			new PropertyMetadata(true));

		/// <summary>
		/// Gets or sets whether an InfoBox can be shown.
		/// </summary>
		/// <value>
		/// A <strong>System.Boolean</strong> value that indicates whether the
		/// <see cref="XamInfoBox"/> control can be shown. The default is true.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>This property has to do with the <see cref="XamInfoBox"/> control's storage.</para>
		/// <para>You can use this feature using the <strong>Advanced</strong> feature of the control, where the whole logic 
		/// may be written for you without you needing to do anything, or by manually checking if whether the window can be shown.</para>
		/// <para>Please note that if this property is set to false, forcing the IsOpen property to true will not show the control.</para>
		/// </remarks>
		/// <seealso cref="ForceShowAgain"/>
		public bool ShowAgain { get { return (bool)GetValue(ShowAgainProperty); } set { SetValue(ShowAgainProperty, value); } }
		#endregion //ShowAgain

		#region ForceShowAgain
		/// <summary>
		/// Dependency property to back the <see cref="ForceShowAgain"/> property.
		/// </summary>
		public static readonly DependencyProperty ForceShowAgainProperty = 
			DependencyProperty.Register("ForceShowAgain", typeof(bool), typeof(XamInfoBox), 
			new PropertyMetadata(false));

		/// <summary>
		/// Forces the <see cref="XamInfoBox"/> to show again.
		/// </summary>
		/// <value>
		/// A <strong>System.Boolean</strong> value that indicates whether the
		/// <see cref="XamInfoBox"/> control is forced to show again (regardless of the <see cref="ShowAgain"/> property's value), meaning that the
		/// <see cref="IsOpen"/> property will always show the InfoBox, or that this mechanism is inactive. The default value is false.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>This property has to do with the XamInfoBox's storage.</para>
		/// <para>You can use this feature using the <strong>Advanced</strong> feature of the control, where the whole logic 
		/// may be written for you without you needing to do anything, or by manually checking if whether the window can be shown.</para>
		/// </remarks>
		/// <seealso cref="ShowAgain"/>
		public bool ForceShowAgain { get { return (bool)GetValue(ForceShowAgainProperty); } set { SetValue(ForceShowAgainProperty, value); } }
		#endregion //ForceShowAgain

		#region UniqueKey
		/// <summary>
		/// Dependency property to back the <see cref="UniqueKey"/> property.
		/// </summary>
		public static readonly DependencyProperty UniqueKeyProperty = 
			DependencyProperty.Register("UniqueKey", typeof(string), typeof(XamInfoBox), 
			new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the unique key to identify the <see cref="XamInfoBox"/> with storage. This is mainly used in conjunction with the storage advanced feature. 
		/// </summary>
		/// <value>
		/// A <strong>System.String</strong> value that is the information used to
		/// identify an XamInfoBox with the storage. The default value is null.
		/// </value>
		/// <remarks>
		/// <para></para>
		/// <para>This property has to do with the XamInfoBox's storage.</para>
		/// <para>You can use this feature using the <strong>Advanced</strong> feature of the control, where the whole logic 
		/// may be written for you without you needing to do anything, or by manually checking if whether the window can be shown.</para>
		/// <para>You can read more about the storage using the <see cref="IXamWindowStorage"/> interface and the <see cref="XamWindow.Storage">Storage property</see>, 
		/// on the XamWindow's help topic and the storage help conceptual topic. This is similar to a key except that this value gets modified by the window.</para> 
		/// </remarks>
		public string UniqueKey { get { return (string)GetValue(UniqueKeyProperty); } set { SetValue(UniqueKeyProperty, value); } }
		#endregion //UniqueKey

		#endregion //Dependency Properties

		#region Members

		#region Pointer variables

		private PathManager _pathManager;

		private double _lastX;
		private double _lastY;
		private Point _origin;
		private Placement _lastWhere;
		private bool _hasWhere;
		private PointerShape _lastPointerShape;

		private bool _canPlaceOnTop;
		private bool _canPlaceOnBottom;
		private bool _canPlaceOnLeft;
		private bool _canPlaceOnRight;

		#endregion //Pointer variables

		#region Other variables

		private ContentPresenter _hiddenPresenter;
		private PhoneApplicationFrame _rootFrame;
		private PhoneApplicationPage _page;
		private XamWindow _window;
		private Grid _contentWrapper;
		private Canvas _pathCanvas;
		private ContentControl _chromeContentControl;
		private ContentPresenter _chromeContentPresenter;
		private HorizontalPosition _horizontalPosition;
		private VerticalPosition _verticalPosition;
		private Thickness _margin;
		private bool _isFirstOpening = true;
		private bool _isTemplateApplied;
		private bool _isComponentsLoaded;
		private bool _waitForOtherComponents;
		private bool _anyChange;
		#endregion //Other variables

		#endregion //Members

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="XamInfoBox"/> class.
		/// </summary>
		public XamInfoBox()
		{
			this.DefaultStyleKey = typeof(XamInfoBox);

			// Builds the window and outline first so the property-changed callbacks can forward to
			// them.
			InitializeComponents();

			this.Loaded += InfoBoxLoaded;
		}
		#endregion //Constructor

		#region Base class overrides

		#region OnApplyTemplate
		/// <summary>
		/// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			_hiddenPresenter = GetTemplateChild(HiddenPresenterName) as ContentPresenter;
			if (_hiddenPresenter != null)
			{
				// Zero size keeps the hidden presenter from taking space; its Loaded event is a
				// second signal that the control is in the tree.
				_hiddenPresenter.Width = 0;
				_hiddenPresenter.Height = 0;
				_hiddenPresenter.Loaded += HiddenPresenterLoaded;
				// Without this template part, Open never sees the template as applied.
				_isTemplateApplied = true;
			}
		}
		#endregion //OnApplyTemplate

		#endregion //Base class overrides

		#region Methods

		#region Private

		#region EnqueueOpen
		private void EnqueueOpen()
		{
			// Defers Open to a later dispatcher turn. Open re-enqueues itself on every turn until
			// its checks pass, as long as IsOpen is still true.
			_contentWrapper.Dispatcher.BeginInvoke(() => { if (IsOpen) Open(); });
		}
		#endregion //EnqueueOpen

		#region InfoBoxLoaded
		/// <summary>
		/// Handles when the infobox has been loaded.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void InfoBoxLoaded(object sender, RoutedEventArgs e)
		{
			
			_isComponentsLoaded = true;
			
		}
		#endregion //InfoBoxLoaded

		#region HiddenPresenterLoaded
		/// <summary>
		/// Used to know when the control is loaded, in the case when OnApplyTemplate is called too early.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HiddenPresenterLoaded(object sender, RoutedEventArgs e)
		{
			
			// hide it
			_hiddenPresenter.Visibility = Visibility.Collapsed;
			
			_isComponentsLoaded = true;

		}
		#endregion //HiddenPresenterLoaded

		#region InitializeComponents
		private void InitializeComponents()
		{
			_contentWrapper = new Grid();
			_chromeContentControl = new ContentControl();
			_chromeContentPresenter = new ContentPresenter();
			_pathManager = new PathManager(this);


			// Insets the content by the corner radius to match the outline PathManager builds
			// around it.
			_chromeContentControl.Margin = new Thickness(CornerRadius);
			_chromeContentControl.Content = _chromeContentPresenter;
			_pathCanvas = new Canvas();
			// The outline is added before the pointer path, so a disconnected pointer draws over
			// it, and the canvas sits behind the content in the grid.
			_pathCanvas.Children.Add(_pathManager.Path);
			_pathCanvas.Children.Add(_pathManager.PointerPath);
			_contentWrapper.Children.Add(_pathCanvas);
			_contentWrapper.Children.Add(_chromeContentControl);

			// UpdatePositioning sets HorizontalOffset and VerticalOffset as the box's top-left
			// corner, which relies on this Left/Top alignment.
			_window = new XamWindow
			{
				HorizontalPosition = HorizontalPosition.Left,
				VerticalPosition = VerticalPosition.Top,
				IsFullScreen = false,
				IsModal = false,
				IsClosedOnBackButton = this.IsClosedOnBackButton,
				IsClosedOnOutsideTap = this.IsClosedOnOutsideTap,
				UseOpenAnimation = this.UseOpenAnimation,
				UseCloseAnimation = this.UseCloseAnimation,
				Content = _contentWrapper
			};

			Binding contentTemplateBinding = new Binding { Path = new PropertyPath("ContentTemplate"), Source = this };
			_chromeContentPresenter.SetBinding(ContentPresenter.ContentTemplateProperty, contentTemplateBinding);
			// Two-way, so changes the window makes to these storage values flow back to the info
			// box.
			_window.SetBinding(XamWindow.ShowAgainProperty, new Binding("ShowAgain") { Source = this, Mode = BindingMode.TwoWay });
			_window.SetBinding(XamWindow.ForceShowAgainProperty, new Binding("ForceShowAgain") { Source = this, Mode = BindingMode.TwoWay });
			_window.SetBinding(XamWindow.UniqueKeyProperty, new Binding("UniqueKey") { Source = this, Mode = BindingMode.TwoWay });
		}
		#endregion //InitializeComponents

		#region ChromeContentPresenterLayoutUpdated
		/// <summary>
		/// Handles the LayoutUpdated event of the ChromeContentPresenter control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ChromeContentPresenterLayoutUpdated(object sender, EventArgs e)
		{
			if ( IsOpen )
			{
				// The outline wraps the presenter's size, with the corner radius added around it.
				// SetDimensions and Update skip their work when nothing changed.
				_pathManager.SetDimensions(_chromeContentPresenter.ActualWidth, _chromeContentPresenter.ActualHeight, CornerRadius);
				UpdatePositioning();
			}
		}
		#endregion //ChromeContentPresenterLayoutUpdated

		#region Close
		/// <summary>
		/// Closes this instance.
		/// </summary>
		private void Close()
		{
			// Unsubscribing first means layout passes while closing no longer resize or reposition
			// the box.
			_chromeContentPresenter.LayoutUpdated -= ChromeContentPresenterLayoutUpdated;
			_window.IsOpen = false;
		}
		#endregion //Close

		#region Open
		private void Open()
		{
			if (DesignerProperties.GetIsInDesignMode(this))
				return;

			// RootVisual is null until the app sets it. Each missing prerequisite retries on a
			// later dispatcher turn.
			_rootFrame = (PhoneApplicationFrame)Application.Current.RootVisual;
			if (_rootFrame == null)
			{
				EnqueueOpen();
				return;
			}

			_page = XamVisualTreeHelper.GetPhoneApplicationPage();
			if (_page == null)
			{
				EnqueueOpen();
				return;
			}

			// The first panel under the frame is used below to give the control a brief parent.
			var panel = XamVisualTreeHelper.FindVisualDescendant<Panel>(_rootFrame);
			if (panel == null)
			{
				EnqueueOpen();
				return;
			}

			// Continue only if we are in the visual tree.
			if (!_isTemplateApplied ||
				!_isComponentsLoaded)
			{
				// Only the first opening that finds no template or Loaded waits one dispatcher
				// turn; the flag is never reset.
				if (!_waitForOtherComponents)
				{
					_waitForOtherComponents = true;
					EnqueueOpen();
					return;
				}
				else
				{
					// A control with no parent is not in the tree and gets no Loaded event. It is
					// added to a panel and removed at once, giving the template a chance to be
					// applied, and opening then continues without waiting. A control that has a
					// parent keeps retrying until it loads.
					if (VisualTreeHelper.GetParent(this) == null)
					{
						panel.Children.Add(this);
						panel.Children.Remove(this);
					}
					else
					{
						EnqueueOpen();
						return;
					}
				}
			}

			if (_isFirstOpening)
			{
				// A UIElement can have only one parent, so the content is released from the hidden
				// presenter before the chrome presenter binds to it. This runs once, on the first
				// opening.
				if (_hiddenPresenter != null)
					_hiddenPresenter.Content = null;

				// Next, we bind the content and the inherited brushes of the bubble.
				_chromeContentPresenter.SetBinding(ContentPresenter.ContentProperty, new Binding("Content") { Source = this });
				_pathManager.SetInheritedPropertiesBindings(this);
				_isFirstOpening = false;
			}
			// Paired with the removal in Close; while open, layout updates resize and reposition
			// the box.
			_chromeContentPresenter.LayoutUpdated += ChromeContentPresenterLayoutUpdated;

			// Removed again in OnWindowClosed, so each opening subscribes once.
			_window.Closed += OnWindowClosed;
			_window.IsOpen = true;
		}
		#endregion //Open

		#region OnWindowClosed
		private void OnWindowClosed( object sender, EventArgs e )
		{
			_window.Closed -= OnWindowClosed;

			// The window can close itself on an outside tap or the back button. This brings IsOpen
			// back in line, which calls Close. When IsOpen is already false, the guard stops a
			// second round.
			if (this.IsOpen)
				this.IsOpen = false;
		}
		#endregion //OnWindowClosed

		#region UpdatePositioning
		/// <summary>
		/// Positions the window next to the <see cref="RelativeToElement"/> and redraws the pointer.
		/// </summary>
		private void UpdatePositioning()
		{
			if (!IsOpen)
				return;

			if (RelativeToElement == null)
				return;

			GeneralTransform transform;
			try
			{
				// TransformToVisual throws ArgumentException when the element and the page share
				// no visual tree, and positioning is then skipped.
				transform = RelativeToElement.TransformToVisual(_page);
			}
			catch (ArgumentException)
			{
				return;
			}

			// Element bounds in page coordinates. Everything below, including the fit tests, is
			// measured against the page's size.
			Rect bounds = transform.TransformBounds(new Rect(0, 0, RelativeToElement.ActualWidth, RelativeToElement.ActualHeight));

			// Reset before choosing, so the margin computers and the fallback start from a centred
			// state.
			_horizontalPosition = HorizontalPosition.Center;
			_verticalPosition = VerticalPosition.Middle;
			_margin = new Thickness(0);
			TryPlaceOnPreferredPlace(bounds);

			double pointerX = 0;
			double pointerY = 0;
			double sizeOffsetX = 0;
			double sizeOffsetY = 0;
			double marginOffsetX = 0;
			double marginOffsetY = 0;

			double centerX = bounds.Left + (bounds.Right - bounds.Left) / 2;
			double centerY = bounds.Top + (bounds.Bottom - bounds.Top) / 2;

			switch (_horizontalPosition)
			{
				case HorizontalPosition.Left:
					// Left of the element, the box's right edge is the element's left minus the
					// right margin. Example: element at X 200, box 150 wide, margin 30 give left
					// 200 - 30 - 150 = 20.
					marginOffsetX = -_margin.Right;
					sizeOffsetX = -_contentWrapper.ActualWidth;
					// When the box could not be placed fully on that side, it overlaps the element
					// on this axis, so the pointer aims at the element's centre instead of its
					// edge.
					pointerX = _canPlaceOnLeft ? bounds.Left - PointerOffset : centerX;
					break;

				case HorizontalPosition.Right:
					marginOffsetX = _margin.Left;
					sizeOffsetX = bounds.Width;
					pointerX = _canPlaceOnRight ? bounds.Right + PointerOffset : centerX;
					break;

				case HorizontalPosition.Center:
					// Centred on the element, then shifted by the computed push. Example: an
					// element 100 wide at X 200 and a box 150 wide give 200 + (100 - 150) / 2 =
					// 175 before the shift.
					marginOffsetX = _margin.Left - _margin.Right;
					pointerX = centerX;
					sizeOffsetX = (bounds.Width - _contentWrapper.ActualWidth) / 2;
					break;
			}

			switch (_verticalPosition)
			{
				case VerticalPosition.Bottom:
					marginOffsetY = _margin.Top;
					sizeOffsetY = bounds.Height;
					pointerY = _canPlaceOnBottom ? bounds.Bottom + PointerOffset : centerY;
					break;

				case VerticalPosition.Top:
					sizeOffsetY = -_contentWrapper.ActualHeight;
					marginOffsetY = -_margin.Bottom;
					pointerY = _canPlaceOnTop ? bounds.Top - PointerOffset : centerY;
					break;

				case VerticalPosition.Middle:
					marginOffsetY = _margin.Top - _margin.Bottom;
					pointerY = centerY;
					sizeOffsetY = (bounds.Height - _contentWrapper.ActualHeight) / 2;
					break;
			}

			// Rounded so the box sits on whole pixels; Update rounds the pointer coordinates the
			// same way.
			double left = Math.Round(bounds.X + marginOffsetX + sizeOffsetX);
			double top = Math.Round(bounds.Y + marginOffsetY + sizeOffsetY);

			_window.HorizontalOffset = left;
			_window.VerticalOffset = top;
			// Update subtracts _origin to get the pointer target in box coordinates.
			_origin = new Point(left, top);

			Update(new Point(pointerX, pointerY));
		}
		#endregion //UpdatePositioning

		#region TryPlaceOnPreferredPlace
		/// <summary>
		/// Tries placing this infobox, if content sizes are known, in its preferred location, which is determined by the 
		/// PointerShape and the relative to element.
		/// </summary>
		/// <param name="relativeTo">Rectangle that the infobox should relate to.</param>
		private void TryPlaceOnPreferredPlace(Rect relativeTo)
		{
			// ActualWidth and ActualHeight are zero before the first layout pass.
			// ChromeContentPresenterLayoutUpdated runs this again once sizes are known.
			Size contentSize = new Size(_contentWrapper.ActualWidth, _contentWrapper.ActualHeight);
			Size screenSize = new Size(_page.ActualWidth, _page.ActualHeight);

			// Note: FloatingMargin never allows the box to be right on the edge of the screen,
			// so we never test for '<=' or '>='.
			// First, test partial placements (not covering the element).
			_canPlaceOnTop = FloatingMargin.Top + contentSize.Height + ArrowHeight < relativeTo.Y;
			// Each test asks whether box, arrow and floating margin fit between the element and
			// that screen edge. Example: element bottom 500, margin 10, box 100 high and
			// ArrowHeight 30 fit below only on a page taller than 640.
			_canPlaceOnBottom = relativeTo.Bottom + FloatingMargin.Bottom + contentSize.Height + ArrowHeight < screenSize.Height;
			_canPlaceOnLeft = FloatingMargin.Left + contentSize.Width + ArrowHeight < relativeTo.X;
			_canPlaceOnRight = relativeTo.Right + FloatingMargin.Right + contentSize.Width + ArrowHeight < screenSize.Width;

			// If any of these tests fail, the infobox will same space instead of partially covering the element.
			double arrowLeg = Math.Sqrt(ArrowHeight * ArrowHeight / 2);

			#region Declare HorizontalMarginComputer
			// arrowLeg is ArrowHeight / √2, the leg of a 45° arrow of that length; 30 gives about
			// 21.2. Diagonal placements offset the box by it on both axes, and the side cases cap
			// their gap at it.
			Func<double> HorizontalMarginComputer = delegate()
			{
				// This function is responsible for making sure that a horizontally centered box 
				// is still visible as long as it `theoretically fits`, when it otherwise would not. 
				if (_horizontalPosition == HorizontalPosition.Center)
				{
					// A positive result pushes the box right, a negative one left. Example:
					// element centre at 50, box 200 wide and FloatingMargin.Left 10 give
					// leftMargin -60, so the box moves 60 right.
					double centerPosition = relativeTo.Right - relativeTo.Width / 2;
					double leftMargin = centerPosition - contentSize.Width / 2 - FloatingMargin.Left;
					double rightMargin = centerPosition + contentSize.Width / 2 + FloatingMargin.Right;
					if (leftMargin < 0)
						return (-leftMargin);
					else if (rightMargin > screenSize.Width)
						return (screenSize.Width - rightMargin);
					else
						return (0);
				}
				else if (_horizontalPosition == HorizontalPosition.Left)
				{
					// A negative value is how far the box overflows the left screen edge. Callers
					// use it as the right margin, which shifts the box back right by that amount;
					// otherwise the gap is at most arrowLeg.
					double leftEdge = relativeTo.Left - contentSize.Width - FloatingMargin.Left;
					if (leftEdge < 0)
						return (leftEdge);

					return (Math.Min(arrowLeg, leftEdge));
				}
				else if (_horizontalPosition == HorizontalPosition.Right)
				{
					// A negative value is the overflow past the right edge; used as the left
					// margin, it shifts the box back left.
					double rightEdge = relativeTo.Right + contentSize.Width + FloatingMargin.Right;
					if (rightEdge > screenSize.Width)
						return (screenSize.Width - rightEdge);

					return (Math.Min(arrowLeg, screenSize.Width - rightEdge));
				}
				return (0);
			};
			#endregion //Declare HorizontalMarginComputer

			#region Declare VerticalMarginComputer as a Func delegate

			Func<double> VerticalMarginComputer = delegate()
			{
				if (_verticalPosition == VerticalPosition.Middle)
				{
					// Same rules as the horizontal computer, applied to top and bottom; a positive
					// result moves the box down.
					double centerPosition = relativeTo.Bottom - relativeTo.Height / 2;
					double topMargin = centerPosition - contentSize.Height / 2 - FloatingMargin.Top;
					double bottomMargin = centerPosition + contentSize.Height / 2 + FloatingMargin.Bottom;
					if (topMargin < 0)
						return (-topMargin);
					else if (bottomMargin > screenSize.Height)
						return (screenSize.Height - bottomMargin);
					else
						return (0);
				}
				else if (_verticalPosition == VerticalPosition.Top)
				{
					// Used as the bottom margin, a negative overflow past the top edge shifts the
					// box down.
					double topEdge = relativeTo.Top - contentSize.Height - FloatingMargin.Top;
					if (topEdge < 0)
						return (topEdge);

					return (Math.Min(arrowLeg, topEdge));
				}
				else if (_verticalPosition == VerticalPosition.Bottom)
				{
					// Used as the top margin, a negative overflow past the bottom edge shifts the
					// box up.
					double bottomEdge = relativeTo.Bottom + contentSize.Height + FloatingMargin.Bottom;
					if (bottomEdge > screenSize.Height)
						return (screenSize.Height - bottomEdge);

					return (Math.Min(arrowLeg, screenSize.Height - bottomEdge));
				}
				return (0);
			};
			#endregion //Declare VerticalMarginComputer

			#region Compute dynamic placement
			// Finally, we test for the preferred placements. As with the above, these are pixel functions that allow this box
			// to fit as long as possible.
			var queue = AddAlternativePlacements();
			// The first placement in preference order whose fit test passes wins. Centered is
			// always enqueued last and needs no test.
			while (queue.Count > 0)
			{
				switch (queue.Dequeue())
				{
					case Placement.Centered:
						_horizontalPosition = HorizontalPosition.Center;
						_verticalPosition = VerticalPosition.Middle;
						_margin = new Thickness(HorizontalMarginComputer(), VerticalMarginComputer(), 0, 0);
						return;

					case Placement.Bottom:
						if (!_canPlaceOnBottom)
							break;

						_horizontalPosition = HorizontalPosition.Center;
						_verticalPosition = VerticalPosition.Bottom;
						// The arrow's length becomes the gap between element and box; only the
						// free axis is corrected by the computer.
						_margin = new Thickness(HorizontalMarginComputer(), ArrowHeight, 0, 0);
						return;

					case Placement.Top:
						if (!_canPlaceOnTop)
							break;

						_horizontalPosition = HorizontalPosition.Center;
						_verticalPosition = VerticalPosition.Top;
						_margin = new Thickness(HorizontalMarginComputer(), 0, 0, ArrowHeight);
						return;
					case Placement.Left:
						if (!_canPlaceOnLeft)
							break;

						_horizontalPosition = HorizontalPosition.Left;
						_verticalPosition = VerticalPosition.Middle;
						_margin = new Thickness(0, VerticalMarginComputer(), ArrowHeight, 0);
						return;
					case Placement.Right:
						if (!_canPlaceOnRight)
							break;

						_horizontalPosition = HorizontalPosition.Right;
						_verticalPosition = VerticalPosition.Middle;
						_margin = new Thickness(ArrowHeight, VerticalMarginComputer(), 0, 0);
						return;

					case Placement.TopRight:
						// A corner needs at least one of its two sides to fit, and corners are
						// used only when the pointer shape allows them.
						if ((!_canPlaceOnRight && !_canPlaceOnTop) || !CanUseDiagonalPlacement)
							break;

						_horizontalPosition = HorizontalPosition.Right;
						_verticalPosition = VerticalPosition.Top;
						// The axis that does not fit gets the computed correction instead of
						// arrowLeg, so the box stays on screen there.
						if (_canPlaceOnRight && _canPlaceOnTop)
							_margin = new Thickness(arrowLeg, 0, 0, arrowLeg);
						else if (_canPlaceOnRight)
							_margin = new Thickness(arrowLeg, 0, 0, VerticalMarginComputer());
						else
							_margin = new Thickness(HorizontalMarginComputer(), 0, 0, arrowLeg);
						return;

					case Placement.TopLeft:
						if ((!_canPlaceOnLeft && !_canPlaceOnTop) || !CanUseDiagonalPlacement)
							break;

						_horizontalPosition = HorizontalPosition.Left;
						_verticalPosition = VerticalPosition.Top;
						if (_canPlaceOnLeft && _canPlaceOnTop)
							_margin = new Thickness(0, 0, arrowLeg, arrowLeg);
						else if (_canPlaceOnLeft)
							_margin = new Thickness(0, 0, arrowLeg, VerticalMarginComputer());
						else
							_margin = new Thickness(0, 0, HorizontalMarginComputer(), arrowLeg);
						return;

					case Placement.BottomLeft:
						if ((!_canPlaceOnLeft && !_canPlaceOnBottom) || !CanUseDiagonalPlacement)
							break;

						_horizontalPosition = HorizontalPosition.Left;
						_verticalPosition = VerticalPosition.Bottom;
						if (_canPlaceOnLeft && _canPlaceOnBottom)
							_margin = new Thickness(0, arrowLeg, arrowLeg, 0);
						else if (_canPlaceOnLeft)
							_margin = new Thickness(0, VerticalMarginComputer(), arrowLeg, 0);
						else
							_margin = new Thickness(0, arrowLeg, HorizontalMarginComputer(), 0);
						return;
					case Placement.BottomRight:
						if ((!_canPlaceOnRight && !_canPlaceOnBottom) || !CanUseDiagonalPlacement)
							break;

						_horizontalPosition = HorizontalPosition.Right;
						_verticalPosition = VerticalPosition.Bottom;
						if (_canPlaceOnRight && _canPlaceOnBottom)
							_margin = new Thickness(arrowLeg, arrowLeg, 0, 0);
						else if (_canPlaceOnRight)
							_margin = new Thickness(arrowLeg, VerticalMarginComputer(), 0, 0);
						else
							_margin = new Thickness(HorizontalMarginComputer(), arrowLeg, 0, 0);
						return;
				}
			}

			_horizontalPosition = HorizontalPosition.Center;
			_verticalPosition = VerticalPosition.Middle;
			_margin = new Thickness(HorizontalMarginComputer(), VerticalMarginComputer(), 0, 0);
			#endregion //Compute dynamic placement
		}
		#endregion //TryPlaceOnPreferredPlace

		#region AddAlternativePlacements
		/// <summary>
		/// Adds the alternative placements of this infobox, ordered in terms of preference.
		/// </summary>
		/// <returns>Queue{Placement}.</returns>
		private Queue<Placement> AddAlternativePlacements()
		{
			Queue<Placement> queue = new Queue<Placement>();
			queue.Enqueue(this.RelativeToElementPlacement);
			// Order: the preferred placement, then its neighbours, then the opposite side.
			// Neighbours are the adjacent corners when allowed, otherwise the two perpendicular
			// sides. With corners allowed, a corner preference tries only the two corners sharing
			// a side with it. Without them, it falls back to its own two sides first.
			switch (this.RelativeToElementPlacement)
			{
				case Placement.Left:
					if (CanUseDiagonalPlacement)
					{
						queue.Enqueue(Placement.TopLeft);
						queue.Enqueue(Placement.BottomLeft);
					}
					else
					{
						queue.Enqueue(Placement.Top);
						queue.Enqueue(Placement.Bottom);
					}
					queue.Enqueue(Placement.Right);
					break;

				case Placement.BottomLeft:
					if (CanUseDiagonalPlacement)
					{
						queue.Enqueue(Placement.BottomRight);
						queue.Enqueue(Placement.TopLeft);
					}
					else
					{
						queue.Enqueue(Placement.Bottom);
						queue.Enqueue(Placement.Left);
						queue.Enqueue(Placement.Right);
						queue.Enqueue(Placement.Top);
					}
					break;

				case Placement.Bottom:
					if (CanUseDiagonalPlacement)
					{
						queue.Enqueue(Placement.BottomLeft);
						queue.Enqueue(Placement.BottomRight);
					}
					else
					{
						queue.Enqueue(Placement.Left);
						queue.Enqueue(Placement.Right);
					}
					queue.Enqueue(Placement.Top);
					break;

				case Placement.BottomRight:
					if (CanUseDiagonalPlacement)
					{
						queue.Enqueue(Placement.BottomLeft);
						queue.Enqueue(Placement.TopRight);
					}
					else
					{
						queue.Enqueue(Placement.Bottom);
						queue.Enqueue(Placement.Right);
						queue.Enqueue(Placement.Left);
						queue.Enqueue(Placement.Top);
					}
					break;

				case Placement.Right:
					if (CanUseDiagonalPlacement)
					{
						queue.Enqueue(Placement.TopRight);
						queue.Enqueue(Placement.BottomRight);
					}
					else
					{
						queue.Enqueue(Placement.Top);
						queue.Enqueue(Placement.Bottom);
					}
					queue.Enqueue(Placement.Left);
					break;

				case Placement.TopRight:
					if (CanUseDiagonalPlacement)
					{
						queue.Enqueue(Placement.TopLeft);
						queue.Enqueue(Placement.BottomRight);
					}
					else
					{
						queue.Enqueue(Placement.Top);
						queue.Enqueue(Placement.Right);
						queue.Enqueue(Placement.Left);
						queue.Enqueue(Placement.Bottom);
					}
					break;

				case Placement.Top:
					if (CanUseDiagonalPlacement)
					{
						queue.Enqueue(Placement.TopLeft);
						queue.Enqueue(Placement.TopRight);
					}
					else
					{
						queue.Enqueue(Placement.Left);
						queue.Enqueue(Placement.Right);
					}
					queue.Enqueue(Placement.Bottom);
					break;

				case Placement.TopLeft:
					if (CanUseDiagonalPlacement)
					{
						queue.Enqueue(Placement.TopRight);
						queue.Enqueue(Placement.BottomLeft);
					}
					else
					{
						queue.Enqueue(Placement.Top);
						queue.Enqueue(Placement.Left);
						queue.Enqueue(Placement.Right);
						queue.Enqueue(Placement.Bottom);
					}
					break;
			}
			// Always last, so every queue holds an entry that is accepted.
			queue.Enqueue(Placement.Centered);
			return queue;
		}
		#endregion //AddAlternativePlacements

		#endregion //Private

		#region Constant placement functions

		#region Update
		private void Update(Point position)
		{
			Update(position, false);
		}
		#endregion //Update

		#region SelectArrowEndpoints
		/// <summary>
		/// Given an <paramref name="arrowPointer"/> that should initially be the center of the arrow&quot;base&quot; (distance between arrow endpoint) and an <paramref name="offset"/> that is how much to expand (or contract) from the middle coordinate, this function verifies that <paramref name="arrowPointer"/> +/- <paramref name="offset"/> is inside of the limits.
		/// </summary>
		/// <param name="arrowPointer">Pointer (or initial) point that is used to decide length of arrow &quot;base&quot; (distance between arrow endpoints).</param>
		/// <param name="offset">Offset of <paramref name="arrowPointer"/> in both directions, up to the limits of max/min.</param>
		/// <param name="pathMax">Maximum path coordinate.</param>
		/// <param name="pathMin">Minimum path coordinate.</param>
		/// <param name="minor">Assigned <paramref name="arrowPointer"/> - <paramref name="offset"/>.</param>
		/// <param name="mayor">Assigned <paramref name="arrowPointer"/> + <paramref name="offset"/>.</param>
		private static void SelectArrowEndpoints(double arrowPointer, double offset, double pathMax, double pathMin, out double minor, out double mayor)
		{
			// When the base would run past one end, it slides back inside at full width. Example:
			// pointer 90, offset 20 and range 10..100 give resize 10, so the base is 60..100
			// instead of 70..110.
			if (arrowPointer + offset > pathMax)
			{
				double resize = offset - (pathMax - arrowPointer);
				mayor = pathMax;
				minor = arrowPointer - offset - resize;
			}
			else if (arrowPointer - offset < pathMin)
			{
				double resize = offset - (arrowPointer - pathMin);
				minor = pathMin;
				mayor = arrowPointer + offset + resize;
			}
			else
			{
				minor = arrowPointer - offset;
				mayor = arrowPointer + offset;
			}
		}
		#endregion //SelectArrowEndpoints

		#region Update (inner)
		private void Update(Point position, bool resized)
		{
			// Converts the page-relative pointer target into coordinates relative to the box's
			// top-left corner. Rounding to whole pixels lets the equality check below skip redraws
			// caused by sub-pixel drift.
			double x = position.X - _origin.X;
			x = Math.Round(x);
			double y = position.Y - _origin.Y;
			y = Math.Round(y);

			if (_pathManager == null)
			{
				_lastX = x;
				_lastY = y;
				_lastPointerShape = this.PointerShape;
				return;
			}

			// The side or corner region of the box that holds the target decides where the arrow
			// is attached.
			Placement where = _pathManager.WhereIsThis(x, y);

			// Redraw is skipped only when nothing that affects the arrow changed. A resize, a base
			// length change (_anyChange) or the first call always redraws.
			if (!resized &&
				!_anyChange &&
				_hasWhere &&
				where == _lastWhere &&
				_lastX == x &&
				_lastY == y &&
				_lastPointerShape == PointerShape)
				return;
			_anyChange = false;
			_hasWhere = true;

			_lastWhere = where;
			_lastX = x;
			_lastY = y;

			// The old arrow is cleared with the shape it was drawn with, before _lastPointerShape
			// is updated, because ClearArrow undoes a tag differently from the other shapes.
			_pathManager.ClearArrow(_lastPointerShape);
			_lastPointerShape = PointerShape;

			// A target inside the box gets no arrow, and the old one is already cleared.
			if (where == Placement.Centered)
				return;

			double start, end;
			if (where == Placement.Right)
			{
				// Base endpoints are passed in the direction the outline runs: down the left,
				// right along the bottom, up the right, left along the top. This lets a spliced
				// arrow continue the outline without crossing itself.
				SelectArrowEndpoints(_lastY, VerticalArrowHalfBase, _pathManager.RightBottom.Y, _pathManager.RightTop.Y, out start, out end);
				DrawPointer(_pathManager.Right, end, _pathManager.Right, start, Placement.Right);
			}
			else if (where == Placement.TopRight)
			{
				// Corner arrows do not slide. Their base runs from one half base down the side to
				// one half base along the top, measured from the outer corner.
				DrawPointer(_pathManager.Right, _pathManager.Top + VerticalArrowHalfBase, _pathManager.Right - HorizontalArrowHalfBase, _pathManager.Top,
							 Placement.TopRight);
			}
			else if (where == Placement.Top)
			{
				SelectArrowEndpoints(_lastX, HorizontalArrowHalfBase, _pathManager.TopRight.X, _pathManager.TopLeft.X, out start, out end);
				DrawPointer(end, _pathManager.Top, start, _pathManager.Top, Placement.Top);
			}
			else if (where == Placement.TopLeft)
			{
				DrawPointer(_pathManager.Left + HorizontalArrowHalfBase, _pathManager.Top, _pathManager.Left, _pathManager.Top + VerticalArrowHalfBase,
							 Placement.TopLeft);
			}
			else if (where == Placement.Left)
			{
				SelectArrowEndpoints(_lastY, VerticalArrowHalfBase, _pathManager.LeftBottom.Y, _pathManager.LeftTop.Y, out start, out end);
				DrawPointer(_pathManager.Left, start, _pathManager.Left, end, Placement.Left);
			}
			else if (where == Placement.BottomLeft)
			{
				DrawPointer(_pathManager.Left, _pathManager.Bottom - VerticalArrowHalfBase, _pathManager.Left + HorizontalArrowHalfBase, _pathManager.Bottom,
							 Placement.BottomLeft);
			}
			else if (where == Placement.Bottom)
			{
				SelectArrowEndpoints(_lastX, HorizontalArrowHalfBase, _pathManager.BottomRight.X, _pathManager.BottomLeft.X, out start, out end);
				DrawPointer(start, _pathManager.Bottom, end, _pathManager.Bottom, Placement.Bottom);

			}
			else if (where == Placement.BottomRight)
			{
				DrawPointer(_pathManager.Right - HorizontalArrowHalfBase, _pathManager.Bottom, _pathManager.Right, _pathManager.Bottom - VerticalArrowHalfBase,
							 Placement.BottomRight);
			}
		}
		#endregion //Update (inner)

		#region DrawPointer
		private void DrawPointer(double x1, double y1, double x2, double y2, Placement placement)
		{
			PathSegment arrow = this.BuildArrow(x1, y1, x2, y2, placement);

			// Disconnected shapes get their own figure in the pointer path, starting at the tip
			// and filled with PointerBackground. The other shapes are spliced into the bubble
			// outline and take its brushes.
			if (HasDisconnectedPointer)
			{
				// Draw the path.
				PathFigure toTest = new PathFigure();
				toTest.StartPoint = new Point(_lastX, _lastY);
				toTest.Segments.Add(arrow);

				PathGeometry pg = new PathGeometry();
				pg.Figures.Add(toTest);

				_pathManager.SetPointer(pg);
			}
			else
			{
				// x2, y2 is the base end the outline continues from; AddArrow needs it for the
				// top-left start point.
				_pathManager.AddArrow(arrow, placement, this.PointerShape, x2, y2);
			}
		}
		#endregion //DrawPointer

		#region BuildArrow
		private PathSegment BuildArrow(double x1, double y1, double x2, double y2, Placement placement)
		{
			PathSegment arrow = null;
			switch (this.PointerShape)
			{
				case PointerShape.StraightPointer:
					arrow = BuildStraightPointer(x1, y1, x2, y2);
					break;

				case PointerShape.CurlyPointer:
					arrow = BuildCurlyPointer(x1, y1, x2, y2, placement);
					break;

				case PointerShape.TagPointer:
					arrow = BuildTagPointer(x1, y1, x2, y2, placement);
					break;

				case PointerShape.DisconnectedTrianglePointer:
					arrow = BuildTrianglePointer(x1, y1, x2, y2, placement);
					break;

				case PointerShape.DisconnectedArrowHeadPointer:
					arrow = BuildArrowHeadPointer(x1, y1, x2, y2, placement);
					break;
			}
			return arrow;
		}
		#endregion //BuildArrow

		#region BuildStraightPointer
		private PathSegment BuildStraightPointer(double x1, double y1, double x2, double y2)
		{
			PolyLineSegment result = new PolyLineSegment();
			// Base endpoint, tip, other base endpoint. The segment continues from the outline's
			// current point on the same side, so the arrow joins the side directly.
			result.Points.Add(new Point(x1, y1));
			result.Points.Add(new Point(_lastX, _lastY));
			result.Points.Add(new Point(x2, y2));
			return result;
		}
		#endregion //BuildStraightPointer

		#region BuildCurlyPointer
		private PathSegment BuildCurlyPointer(double x1, double y1, double x2, double y2, Placement placement)
		{
			// Points are taken in pairs, control then end. This gives a degenerate curve to the
			// first base endpoint, a curve to the tip, and a curve back to the second base
			// endpoint.
			PolyQuadraticBezierSegment arrow = new PolyQuadraticBezierSegment();

			double hypothenuse, fixedCoordinate, curveDistance;
			switch (placement)
			{
				case Placement.Top:
				case Placement.Bottom:
					hypothenuse = _lastX;
					fixedCoordinate = y2;
					// Takes the larger signed half-distance from the tip to either base endpoint.
					// Example on Top: tip 100 with base 140 and 60 gives 20 each way, so the
					// control points sit at 120 and 80 on the edge line.
					curveDistance = Math.Abs((x1 - hypothenuse) / 2) > Math.Abs((hypothenuse - x2) / 2) ? (x1 - hypothenuse) / 2 : (hypothenuse - x2) / 2;

					arrow.Points.Add(new Point(x1, y1));
					arrow.Points.Add(new Point(x1, y1));
					// Clamped so a control point never passes beyond its base endpoint.
					double startX = (placement == Placement.Top) ? Math.Min((hypothenuse + curveDistance), x1) : Math.Max((hypothenuse + curveDistance), x1);
					arrow.Points.Add(new Point(startX, fixedCoordinate));

					arrow.Points.Add(new Point(_lastX, _lastY));

					double endX = (placement == Placement.Top) ? Math.Max((hypothenuse - curveDistance), x2) : Math.Min((hypothenuse - curveDistance), x2);
					arrow.Points.Add(new Point(endX, fixedCoordinate));

					arrow.Points.Add(new Point(x2, y2));
					break;

				case Placement.Left:
				case Placement.Right:
					hypothenuse = x2;
					fixedCoordinate = _lastY;
					curveDistance = Math.Abs((y1 - fixedCoordinate) / 2) > Math.Abs((fixedCoordinate - y2) / 2) ? (y1 - fixedCoordinate) / 2 : (fixedCoordinate - y2) / 2;

					arrow.Points.Add(new Point(x1, y1));
					arrow.Points.Add(new Point(x1, y1));
					double startY = (placement == Placement.Right) ? Math.Min((fixedCoordinate + curveDistance), y1) : Math.Max((fixedCoordinate + curveDistance), y1);
					arrow.Points.Add(new Point(hypothenuse, startY));

					arrow.Points.Add(new Point(_lastX, _lastY));

					double endY = (placement == Placement.Right) ? Math.Max((fixedCoordinate - curveDistance), y2) : Math.Min((fixedCoordinate - curveDistance), y2);
					arrow.Points.Add(new Point(hypothenuse, endY));

					arrow.Points.Add(new Point(x2, y2));
					break;

				case Placement.BottomLeft:
				case Placement.TopRight:
					// For corners, the control points sit on the lines through the base endpoints,
					// with the other coordinate halfway between them.
					hypothenuse = x2 + ((x1 - x2) / 2);
					fixedCoordinate = y2 + ((y1 - y2) / 2);

					arrow.Points.Add(new Point(x1, y1));
					arrow.Points.Add(new Point(x1, y1));

					arrow.Points.Add(new Point(x1, fixedCoordinate));

					arrow.Points.Add(new Point(_lastX, _lastY));

					arrow.Points.Add(new Point(hypothenuse, y2));

					arrow.Points.Add(new Point(x2, y2));
					break;
				case Placement.BottomRight:
				case Placement.TopLeft:
					hypothenuse = x2 + ((x1 - x2) / 2);
					fixedCoordinate = y2 + ((y1 - y2) / 2);

					arrow.Points.Add(new Point(x1, y1));
					arrow.Points.Add(new Point(x1, y1));

					arrow.Points.Add(new Point(hypothenuse, y1));

					arrow.Points.Add(new Point(_lastX, _lastY));

					arrow.Points.Add(new Point(x2, fixedCoordinate));

					arrow.Points.Add(new Point(x2, y2));
					break;
			}
			return arrow;
		}
		#endregion //BuildCurlyPointer

		#region BuildTagPointer
		private PathSegment BuildTagPointer(double x1, double y1, double x2, double y2, Placement placement)
		{
			// The base spans the whole side from outer corner to outer corner, which is why
			// AddArrow drops that side's rounded corners.
			PolyLineSegment arrow = new PolyLineSegment();

			switch (placement)
			{
				case Placement.Left:
					arrow.Points.Add(new Point(x1, _pathManager.Top));
					arrow.Points.Add(new Point(_lastX, _lastY));
					arrow.Points.Add(new Point(x2, _pathManager.Bottom));
					break;

				case Placement.Bottom:
					arrow.Points.Add(new Point(_pathManager.Left, y1));
					arrow.Points.Add(new Point(_lastX, _lastY));
					arrow.Points.Add(new Point(_pathManager.Right, y2));
					break;

				case Placement.Right:
					arrow.Points.Add(new Point(x1, _pathManager.Bottom));
					arrow.Points.Add(new Point(_lastX, _lastY));
					arrow.Points.Add(new Point(x2, _pathManager.Top));
					break;

				case Placement.Top:
					arrow.Points.Add(new Point(_pathManager.Right, y1));
					arrow.Points.Add(new Point(_lastX, _lastY));
					arrow.Points.Add(new Point(_pathManager.Left, y2));
					break;
			}
			return arrow;
		}
		#endregion //BuildTagPointer

		#region BuildTrianglePointer
		private PathSegment BuildTrianglePointer(double x1, double y1, double x2, double y2, Placement placement)
		{
			// The base is moved DisconnectedPointerOffset away from the box. The figure starts at
			// the tip, so ending back at the tip closes the triangle.
			double offset = DisconnectedPointerOffset;
			PolyLineSegment arrow = new PolyLineSegment();
			switch (placement)
			{
				case Placement.Left:
					arrow.Points.Add(new Point(x1 - offset, y1));
					arrow.Points.Add(new Point(x2 - offset, y2));
					break;

				case Placement.Bottom:
					arrow.Points.Add(new Point(x1, y1 + offset));
					arrow.Points.Add(new Point(x2, y2 + offset));
					break;

				case Placement.Right:
					arrow.Points.Add(new Point(x1 + offset, y1));
					arrow.Points.Add(new Point(x2 + offset, y2));
					break;

				case Placement.Top:
					arrow.Points.Add(new Point(x1, y1 - offset));
					arrow.Points.Add(new Point(x2, y2 - offset));
					break;
			}
			arrow.Points.Add(new Point(_lastX, _lastY));
			return arrow;
		}
		#endregion //BuildTrianglePointer

		#region BuildArrowHeadPointer
		private PathSegment BuildArrowHeadPointer(double x1, double y1, double x2, double y2, Placement placement)
		{
			double offset = DisconnectedPointerOffset;
			double gap, resize;
			PolyLineSegment arrow = new PolyLineSegment();
			switch (placement)
			{
				case Placement.Right:
				case Placement.Left:
					// Sign flipped for Right and Bottom so that subtracting offset always moves
					// away from the box.
					offset = placement == Placement.Right ? -offset : offset;

					// A shaft half the base wide reaches a third of the way to the tip, and the
					// head spans the full base. Example on Top, base 80 and 30 between moved base
					// and tip: shaft 40 wide and 10 long, head 80 wide and 20 long.
					gap = (x1 - offset - _lastX) / 3.0;
					resize = (y1 - y2) / 4.0;

					arrow.Points.Add(new Point(x1 - gap - offset, y1));
					arrow.Points.Add(new Point(x1 - gap - offset, y1 - resize));
					arrow.Points.Add(new Point(x1 - offset, y1 - resize));

					arrow.Points.Add(new Point(x2 - offset, y2 + resize));
					arrow.Points.Add(new Point(x2 - gap - offset, y2 + resize));
					arrow.Points.Add(new Point(x2 - gap - offset, y2));
					break;

				case Placement.Bottom:
				case Placement.Top:
					offset = placement == Placement.Bottom ? -offset : offset;

					// Here gap runs across the pointer and resize along it, the reverse of the
					// sides above.
					gap = (x1 - x2) / 4.0;
					resize = (y1 - offset - _lastY) / 3.0;

					arrow.Points.Add(new Point(x1, y1 - resize - offset));
					arrow.Points.Add(new Point(x1 - gap, y1 - resize - offset));
					arrow.Points.Add(new Point(x1 - gap, y1 - offset));

					arrow.Points.Add(new Point(x2 + gap, y2 - offset));
					arrow.Points.Add(new Point(x2 + gap, y2 - resize - offset));
					arrow.Points.Add(new Point(x2, y2 - resize - offset));
					break;
			}
			arrow.Points.Add(new Point(_lastX, _lastY));
			return arrow;
		}
		#endregion //BuildArrowHeadPointer

		#endregion //Constant placement functions

		#endregion //Methods

		#region PathManager

		/// <summary>
		/// This is a class which builds the bubble's path and breaks it up for usage with endpoints.
		/// 
		/// The way it digests the Path Object that is the bubble, it goes in counter-clockwise order starting with the left line.
		/// Every coordinate is an endpoint except for the startPoint of the path.
		/// </summary>
		private class PathManager
		{
			#region Members
			private readonly Path _path;
			private readonly Path _pointerPath;
			private readonly PathFigure _pathFigure;
			private readonly PathSegment[] _originalFigures;

			private readonly LineSegment _left;
			private readonly LineSegment _right;
			private readonly LineSegment _bottom;
			private readonly LineSegment _top;
			private readonly BezierSegment _topLeft;
			private readonly BezierSegment _bottomLeft;
			private readonly BezierSegment _bottomRight;
			private readonly BezierSegment _topRight;

			/// <summary>
			/// Size used until SetDimensions reports the presenter's actual size.
			/// </summary>
			private double _height = 200;
			private double _width = 200;
			private Placement _arrowInsertedOn;
			private bool _hasArrow;
			private Point _startPoint;
			#endregion //Members

			#region Public constructor

			#region Constructor
			public PathManager(XamInfoBox infoBox)
			{
				_path = CreatePath(infoBox);
				_pointerPath = CreatePointerPath(infoBox);

				// Recover the path.
				PathGeometry pathGeometry = _path.Data as PathGeometry;
				if (pathGeometry == null)
					throw new ArgumentException("Invalid Path composition, PathGeometry expected as child.");

				if (pathGeometry.Figures.Count != 1)
					throw new ArgumentException("Invalid Path composition, one PathFigure expected.");

				_pathFigure = pathGeometry.Figures[0];
				if (_pathFigure.Segments.Count != 8)
					throw new ArgumentException("Invalid Path composition, 8 segments expected.");

				// Keeps the eight original segments so ClearArrow can put back the ones AddArrow
				// removes or replaces.
				_originalFigures = new PathSegment[8];
				_originalFigures[0] = _pathFigure.Segments[0];
				_originalFigures[1] = _pathFigure.Segments[1];
				_originalFigures[2] = _pathFigure.Segments[2];
				_originalFigures[3] = _pathFigure.Segments[3];
				_originalFigures[4] = _pathFigure.Segments[4];
				_originalFigures[5] = _pathFigure.Segments[5];
				_originalFigures[6] = _pathFigure.Segments[6];
				_originalFigures[7] = _pathFigure.Segments[7];

				// Segment order: 0 left, 1 bottom-left, 2 bottom, 3 bottom-right, 4 right, 5
				// top-right, 6 top, 7 top-left.
				_left = (LineSegment)_originalFigures[0];
				_right = (LineSegment)_originalFigures[4];
				_bottom = (LineSegment)_originalFigures[2];
				_top = (LineSegment)_originalFigures[6];
				_topLeft = (BezierSegment)_originalFigures[7];
				_bottomLeft = (BezierSegment)_originalFigures[1];
				_bottomRight = (BezierSegment)_originalFigures[3];
				_topRight = (BezierSegment)_originalFigures[5];

				// Puts the bubble in order.
				this.AdjustCornerRadius(infoBox.CornerRadius);
			}
			#endregion //Constructor

			#endregion //Public constructor

			#region Methods

			#region Public

			#region CreatePath

			private Path CreatePath(XamInfoBox infoBox)
			{
				double cornerRadius = infoBox.CornerRadius;

				// The figure starts at the top end of the left line; AdjustCornerRadius gives the
				// eight segments their points.
				PathFigure figure = new PathFigure { StartPoint = new Point(0, cornerRadius) };
				LineSegment line = new LineSegment();
				figure.Segments.Add(line);
				BezierSegment bezier = new BezierSegment();
				figure.Segments.Add(bezier);
				line = new LineSegment();
				figure.Segments.Add(line);
				bezier = new BezierSegment();
				figure.Segments.Add(bezier);
				line = new LineSegment();
				figure.Segments.Add(line);
				bezier = new BezierSegment();
				figure.Segments.Add(bezier);
				line = new LineSegment();
				figure.Segments.Add(line);
				bezier = new BezierSegment();
				figure.Segments.Add(bezier);

				PathGeometry pg = new PathGeometry();
				pg.Figures.Add(figure);

				Path pathObject = new Path { Data = pg };
				return pathObject;
			}
			#endregion //CreatePath

			#region CreatePointerPath
			private Path CreatePointerPath(XamInfoBox infoBox)
			{
				Path path = new Path();
				// The pointer brushes are bound here, unlike the outline's brushes, which are
				// bound on the first opening.
				path.SetBinding(Path.FillProperty, new Binding { Path = new PropertyPath("PointerBackground"), Source = infoBox });
				path.SetBinding(Path.StrokeProperty, new Binding { Path = new PropertyPath("PointerBorderBrush"), Source = infoBox });
				path.SetBinding(Path.StrokeThicknessProperty, new Binding { Path = new PropertyPath("PointerBorderThickness"), Source = infoBox });
				return path;
			}
			#endregion //CreatePointerPath

			#region SetInheritedPropertiesBindings
			/// <summary>
			/// Sets the inherited properties bindings to the XamInfoBox.
			/// </summary>
			/// <param name="infoBox"></param>
			public void SetInheritedPropertiesBindings(XamInfoBox infoBox)
			{
				_path.SetBinding(Path.FillProperty, new Binding { Path = new PropertyPath("Background"), Source = infoBox });
				_path.SetBinding(Path.StrokeProperty, new Binding { Path = new PropertyPath("BorderBrush"), Source = infoBox });
				// A Path takes a single stroke thickness, so only the left border thickness is
				// used.
				_path.SetBinding(Path.StrokeThicknessProperty, new Binding { Path = new PropertyPath("BorderThickness.Left"), Source = infoBox });
			}
			#endregion //SetInheritedPropertiesBindings

			#region SetDimensions
			/// <summary>
			/// Sets the dimensionsof the pathManager. Use this just before an AdjustCornerRadius call. You don't need to call it to rearrange the corners though.
			/// </summary>
			/// <param name="width">The new width of the path manager.</param>
			/// <param name="height">The new height of the path manager.</param>
			/// <param name="cornerRadius">The new corner radius, preferably with the same value than in the last call.</param>
			public void SetDimensions(double width, double height, double cornerRadius)
			{
				// Called on every layout update, so unchanged sizes return at once.
				if (_height == height && _width == width)
					return;

				_width = width;
				_height = height;

				double modificationHeight, modificationWidth;
				Point oldPoint = _left.Point;
				// Moves only the points that depend on height or width, by the size difference,
				// and keeps the corners. Example: radius 10, old height 200 (left line ends at
				// 210), new height 80 give modificationHeight = 210 - 90 = 120. cornerRadius must
				// match the geometry's current radius, or the difference is off by their gap.
				modificationHeight = oldPoint.Y - (_height + cornerRadius);
				oldPoint = _bottom.Point;
				modificationWidth = oldPoint.X - (_width + cornerRadius);

				// Adjust left line to have correct height.
				_left.Point = new Point(_left.Point.X, _left.Point.Y - modificationHeight);
				// Adjust left bezier to have correct height and width.
				_bottomLeft.Point1 = new Point(_bottomLeft.Point1.X, _bottomLeft.Point1.Y - modificationHeight);
				_bottomLeft.Point2 = new Point(_bottomLeft.Point2.X, _bottomLeft.Point2.Y - modificationHeight);
				_bottomLeft.Point3 = new Point(_bottomLeft.Point3.X, _bottomLeft.Point3.Y - modificationHeight);
				// Adjust bottom line to have correct height and width.
				_bottom.Point = new Point(_bottom.Point.X - modificationWidth, _bottom.Point.Y - modificationHeight);
				// Adjust bottomRight bezier to have correct height and width.
				_bottomRight.Point1 = new Point(_bottomRight.Point1.X - modificationWidth, _bottomRight.Point1.Y - modificationHeight);
				_bottomRight.Point2 = new Point(_bottomRight.Point2.X - modificationWidth, _bottomRight.Point2.Y - modificationHeight);
				_bottomRight.Point3 = new Point(_bottomRight.Point3.X - modificationWidth, _bottomRight.Point3.Y - modificationHeight);
				// Adjust right line to have correct width.
				_right.Point = new Point(_right.Point.X - modificationWidth, _right.Point.Y);
				// Adjust topRight bezier to have correct width.
				_topRight.Point1 = new Point(_topRight.Point1.X - modificationWidth, _topRight.Point1.Y);
				_topRight.Point2 = new Point(_topRight.Point2.X - modificationWidth, _topRight.Point2.Y);
				_topRight.Point3 = new Point(_topRight.Point3.X - modificationWidth, _topRight.Point3.Y);
			}
			#endregion //SetDimensions

			#region AdjustCornerRadius
			public void AdjustCornerRadius(double cornerRadius)
			{
				// Rebuilds all points from scratch. The outline spans (0,0) to (width + 2r, height
				// + 2r), leaving a width × height area inset by r, the content control's margin.
				// Each corner is a cubic Bezier with control points 0.55 r from its ends, the
				// usual quarter-circle approximation. Example: r 10, width 100, height 50 give a
				// 120 × 70 outline.
				double height = _height;
				double width = _width;

				// Left line segment and startPoint
				_pathFigure.StartPoint = new Point(0, cornerRadius);
				// Kept for ClearArrow, which restores it after a top-left or tag arrow moved the
				// start point.
				_startPoint = _pathFigure.StartPoint;
				_left.Point = new Point(0, cornerRadius + height);

				// Bottom left
				_bottomLeft.Point1 = new Point(0, cornerRadius + height + (0.55 * cornerRadius));
				_bottomLeft.Point2 = new Point(0.55 * cornerRadius, cornerRadius + height + cornerRadius);
				_bottomLeft.Point3 = new Point(cornerRadius, cornerRadius + height + cornerRadius);

				// Bottom line segment
				_bottom.Point = new Point(cornerRadius + width, cornerRadius + height + cornerRadius);

				// Bottom right
				_bottomRight.Point1 = new Point(cornerRadius + width + (0.55 * cornerRadius), cornerRadius + height + cornerRadius);
				_bottomRight.Point2 = new Point(cornerRadius + width + cornerRadius, cornerRadius + height + (0.55 * cornerRadius));
				_bottomRight.Point3 = new Point(cornerRadius + width + cornerRadius, cornerRadius + height);

				// Right line segment
				_right.Point = new Point(cornerRadius + width + cornerRadius, cornerRadius);

				// Top right
				_topRight.Point1 = new Point(cornerRadius + width + cornerRadius, 0.55 * cornerRadius);
				_topRight.Point2 = new Point(cornerRadius + width + (0.55 * cornerRadius), 0);
				_topRight.Point3 = new Point(cornerRadius + width, 0);

				// Top line segment
				_top.Point = new Point(cornerRadius, 0);

				// Top left
				_topLeft.Point1 = new Point(0.55 * cornerRadius, 0);
				_topLeft.Point2 = new Point(0, 0.55 * cornerRadius);
				_topLeft.Point3 = new Point(0, cornerRadius);
			}
			#endregion //AdjustCornerRadius

			#region AddArrow
			/// <summary>
			/// This method is used to add an Arrow Figure to the Bubble's pathFigure.
			/// </summary>
			/// <param name="arrow">Arrow figure with x1 and y1</param>
			/// <param name="insertWhere">Indicates if it has to be inserted before topLeft/bottomLeft/bottomRight/topRight or if one has to dodge another
			/// (that occurs when using the 'tag' arrow)</param>
			/// <param name="pointerShape">Indicates the pointer shape.</param>
			/// <param name="arrowEndX">Arrow X endpoint</param>
			/// <param name="arrowEndY">Arrow Y endpoint</param>
			public void AddArrow(PathSegment arrow, Placement insertWhere, PointerShape pointerShape, double arrowEndX, double arrowEndY)
			{
				bool useAlternativeMethod = insertWhere == Placement.BottomLeft || insertWhere == Placement.BottomRight || insertWhere == Placement.TopLeft ||
											insertWhere == Placement.TopRight;

				// A tag replaces the whole side and drops the corner beziers at both ends, so that
				// side gets square corners.
				if (pointerShape == PointerShape.TagPointer)
				{
					// A tag is built only for the four sides, so a corner target leaves the outline as it is.
					if (useAlternativeMethod)
						return;

					// Placement values are used as segment indices here and below. Each side value
					// must index its line and each corner value its bezier, in the layout the
					// constructor checks.
					_pathFigure.Segments[(int)insertWhere] = arrow;
					_pathFigure.Segments.RemoveAt((int)insertWhere + 1);
					if (insertWhere == Placement.Left)
					{
						// Special situation because we need to know where the startpoint is going to be.
						LineSegment lSArrow = new LineSegment();

						// The left side has no corner before it at index 0. Instead of being
						// removed, the trailing top-left bezier, now at index 6, becomes a
						// straight line into the square top-left corner.
						lSArrow.Point = new Point(this.Left, this.Top);
						_pathFigure.Segments[6] = lSArrow;
					}
					else
					{
						// Removing the earlier corner shifts the arrow down to index insertWhere -
						// 1. ClearArrow reinserts the segments in the reverse order.
						_pathFigure.Segments.RemoveAt((int)insertWhere - 1);
					}
					if (insertWhere == Placement.Left || insertWhere == Placement.Top)
					{
						// Both of these shapes now start or end at the outer top-left corner, so
						// the figure must start there rather than at (0, CornerRadius).
						_pathFigure.StartPoint = new Point(this.Left, this.Top);
					}
				}
				else if (useAlternativeMethod)
				{
					// A corner arrow replaces the corner bezier and the side line leading into it,
					// which leaves seven segments. ClearArrow recognises this case by that count.
					_pathFigure.Segments[(int)insertWhere] = arrow;
					_pathFigure.Segments.RemoveAt((int)insertWhere - 1);
					// The top-left corner is the last segment, and the figure starts where it
					// ends, so the start point moves to the arrow's far base endpoint.
					if (insertWhere == Placement.TopLeft)
						_pathFigure.StartPoint = new Point(arrowEndX, arrowEndY);
				}
				else
				{
					// Side arrows are inserted before the side's line. The outline reaches the
					// side's start, runs along the arrow, and the line resumes from the second
					// base endpoint, giving nine segments.
					_pathFigure.Segments.Insert((int)insertWhere, arrow);
				}
				_hasArrow = true;
				_arrowInsertedOn = insertWhere;
				// Toggling visibility gets the outline re-rendered after its segments were changed
				// in place.
				_path.Visibility = Visibility.Collapsed;
				_path.Visibility = Visibility.Visible;
			}
			#endregion //AddArrow

			#region ClearArrow
			/// <summary>
			/// This method reverses what AddArrow has done.
			/// </summary>
			public void ClearArrow(PointerShape pointerShape)
			{
				// A disconnected pointer lives in its own path and is dropped first, whatever the
				// shape.
				this.SetPointer(null);

				if (_hasArrow)
				{
					// pointerShape must be the shape that was drawn, not the current one. A left
					// tag also leaves seven segments and would otherwise be undone as a corner
					// arrow.
					if (pointerShape == PointerShape.TagPointer)
					{
						// Restore original figures bezier.
						if (_arrowInsertedOn == Placement.Left)
						{
							// Turns the straight line at index 6 back into the top-left bezier;
							// the bottom-left corner is reinserted at index 1 below.
							_pathFigure.Segments[6] = _originalFigures[7];
						}
						else
						{
							// Inserting the earlier corner first moves the arrow back to index
							// _arrowInsertedOn, so the next two statements address the right
							// slots.
							_pathFigure.Segments.Insert((int)_arrowInsertedOn - 1, _originalFigures[(int)_arrowInsertedOn - 1]);
						}
						_pathFigure.Segments.Insert((int)_arrowInsertedOn + 1, _originalFigures[(int)_arrowInsertedOn + 1]);
						_pathFigure.Segments[(int)_arrowInsertedOn] = _originalFigures[(int)_arrowInsertedOn];
						_pathFigure.StartPoint = _startPoint;
					}
					else if (_pathFigure.Segments.Count == 7)
					{
						// This is called after an alternative method was used, where an object was replaced.
						_pathFigure.Segments.Insert((int)_arrowInsertedOn - 1, _originalFigures[(int)_arrowInsertedOn - 1]);
						_pathFigure.Segments[(int)_arrowInsertedOn] = _originalFigures[(int)_arrowInsertedOn];
						_pathFigure.StartPoint = _startPoint;
					}
					else
					{
						// Otherwise the arrow was inserted before the side line, and removing it
						// leaves the original eight segments.
						_pathFigure.Segments.RemoveAt((int)_arrowInsertedOn);
					}
					_hasArrow = false;
				}
				_path.Visibility = Visibility.Collapsed;
				_path.Visibility = Visibility.Visible;
				_pointerPath.Visibility = Visibility.Collapsed;
				_pointerPath.Visibility = Visibility.Visible;
			}
			#endregion //ClearArrow

			#region SetPointer
			/// <summary>
			/// Sets a disconnected pointer.
			/// </summary>
			/// <param name="pg"></param>
			public void SetPointer(PathGeometry pg)
			{
				_pointerPath.Data = pg;
			}
			#endregion //SetPointer

			#region WhereIsThis

			/// <summary>
			/// Helps to get the Placement: Centered/Top/TopRight/Right/BottomRight/Bottom/BottomLeft/Left/TopLeft relative to this object. This returns the outer
			/// placement relative to this box; Centered is the same as Inside in this context.
			/// </summary>
			/// <param name="x">Relative X coordinates from origin.</param>
			/// <param name="y">Relative Y coordinates from origin.</param>
			/// <returns>Placement relative to the box.</returns>
			public Placement WhereIsThis(double x, double y)
			{
				// Compares against the outer edges, so a target in a rounded corner's cut-off area
				// counts as inside. Points exactly on an edge count as inside too.
				bool left = x < _left.Point.X;
				bool top = y < _top.Point.Y;
				bool bottom = y > _bottom.Point.Y;
				bool right = x > _right.Point.X;

				if (left)
					return (top) ? Placement.TopLeft : ((!bottom) ? Placement.Left : Placement.BottomLeft);
				else if (right)
					return (top) ? Placement.TopRight : ((!bottom) ? Placement.Right : Placement.BottomRight);
				else
					return (top) ? Placement.Top : ((bottom) ? Placement.Bottom : Placement.Centered);
			}
			#endregion //WhereIsThis

			#endregion //Public

			#endregion //Methods

			#region Properties

			#region TopLeft
			/// <summary>
			/// These corner points are where the straight part of each side ends, excluding the
			/// rounded arcs, so a sliding base stays on the straight part. Example: the top side
			/// runs from X r to r + width.
			/// </summary>
			public Point TopLeft { get { return this._top.Point; } }
			#endregion //TopLeft

			#region TopRight
			public Point TopRight { get { return this._topRight.Point3; } }
			#endregion //TopRight

			#region BottomLeft
			public Point BottomLeft { get { return this._bottomLeft.Point3; } }
			#endregion //BottomLeft

			#region BottomRight
			public Point BottomRight { get { return this._bottom.Point; } }
			#endregion //BottomRight

			#region Side endpoints
			/// <summary>
			/// Same on the sides: Y runs from r to r + height.
			/// </summary>
			public Point LeftTop { get { return this._topLeft.Point3; } } 
			public Point LeftBottom { get { return this._left.Point; } } 
			public Point RightBottom { get { return this._bottomRight.Point3; } } 
			public Point RightTop { get { return this._right.Point; } }
			#endregion //Side endpoints

			#region Dimensions
			/// <summary>
			/// Outer edges of the outline.
			/// </summary>
			public double Right { get { return _right.Point.X; } }
			public double Left { get { return _left.Point.X; } }
			public double Top { get { return _top.Point.Y; } }
			public double Bottom { get { return _bottom.Point.Y; } }
			#endregion //Dimensions
			
			#region Path
			public Path Path { get { return this._path; } } 
			#endregion //Path

			#region PointerPath
			public Path PointerPath { get { return _pointerPath; } }
			#endregion //PointerPath

			#endregion //Properties
		}

		#endregion //PathManager

		#region Helper properties

		#region HorizontalArrowHalfBase
		private double HorizontalArrowHalfBase
		{
			get
			{
				// A positive PointerBaseLength gives a fixed half base. Zero or less derives it
				// from the box: a tenth of the width, but 20 unless that exceeds 40. Example:
				// width 300 gives 30, which becomes 20; width 500 gives 50.
				if (this.PointerBaseLength > 0)
					return (this.PointerBaseLength / 2.0);
				else
				{
					double pointerSize = (this._pathManager.Right - _pathManager.Left) / 10.0;
					return (pointerSize > 2 * MinArrowHorizontalHalfBase) ? pointerSize : MinArrowHorizontalHalfBase;
				}
			}
		}
		#endregion //HorizontalArrowHalfBase

		#region VerticalArrowHalfBase
		private double VerticalArrowHalfBase
		{
			get
			{
				// Same rule, applied to the height.
				if (this.PointerBaseLength > 0)
					return (this.PointerBaseLength / 2.0);
				else
				{
					double pointerSize = (this._pathManager.Bottom - _pathManager.Top) / 10.0;
					return (pointerSize > 2 * MinArrowVerticalHalfBase) ? pointerSize : MinArrowVerticalHalfBase;
				}
			}
		}
		#endregion //VerticalArrowHalfBase

		private bool CanUseDiagonalPlacement
		{
			get
			{
				// Tag and disconnected shapes are built only for the four sides, so corner
				// placements are ruled out for them.
				return !HasDisconnectedPointer && PointerShape != Controls.Interactions.PointerShape.TagPointer;
			}
		}

		private bool HasDisconnectedPointer
		{
			get
			{
				return PointerShape == Controls.Interactions.PointerShape.DisconnectedTrianglePointer ||
					PointerShape == Controls.Interactions.PointerShape.DisconnectedArrowHeadPointer;
			}
		}
		#endregion //Helper properties
	}
}
