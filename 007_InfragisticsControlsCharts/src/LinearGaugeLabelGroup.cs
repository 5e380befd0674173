using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Globalization;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A class representing the labels (major tick header and values) inside a <see cref="XamLinearGauge"/>.
	/// </summary>
	public class LinearGaugeLabelGroup : GaugeLabelGroupBase, IHaveZIndex
    {
		#region Properties
		#region Public Properties
		#region ZIndex
		/// <summary>
		/// Identifies the <see cref="ZIndex"/> dependency property.
		/// </summary>
		/// <seealso cref="ZIndex"/>
		public static readonly DependencyProperty ZIndexProperty = DependencyProperty.Register("ZIndex", typeof(int), typeof(LinearGaugeLabelGroup), new PropertyMetadata(0));
		/// <summary>
		/// Gets or sets the vertical ordering position of the affected element. 
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If two elements are overlapping within a canvas, you can set the vertical position of the elements 
		/// to affect the order in which they appear on a rendered application.
		/// </para>
		/// </remarks>
		/// <seealso cref="ZIndexProperty"> ZIndexProperty</seealso>
		/// <value>Specifies the vertical order of a particular element.</value>
		public int ZIndex
		{
			get
			{
				return (int)GetValue(ZIndexProperty);
			}
			set
			{
				this.SetValue(ZIndexProperty, value);
			}
		} // ZIndex
		#endregion // ZIndex
		#region Common

		#region Methods
		// Invalidates all things so that the next render reflects any general changes to properties.
		private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			(sender as LinearGaugeLabelGroup).Invalidate();
		} // HandlePropertyChanged
		#endregion //Methods
		#region Extent
		/// <summary>
		/// Identifies the <see cref="Extent"/> dependency property.
		/// </summary>
		/// <seealso cref="Extent"/>
		public static readonly DependencyProperty ExtentProperty =
			DependencyProperty.Register("Extent", typeof(double), typeof(LinearGaugeLabelGroup), new PropertyMetadata(0.75, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the location of a child <see cref="LinearGaugeLabelGroup"/> (perpendicular to the scale)
		/// from the breadth of the <see cref="XamLinearGauge"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This value must be between 0-1 and is relative to the breadth accross the gauge. For horizontal, this
		/// is measured by the height of the gauge.
		/// </para>
		/// </remarks>
		/// <seealso cref="ExtentProperty"/>
		/// <value>
		/// The percentage location of the start of the labels from the breadth of <see cref="XamLinearGauge"/>.
		/// </value>
		public virtual double Extent
		{
			get
			{
				return (double)this.GetValue(ExtentProperty);
			}
			set
			{
				this.SetValue(ExtentProperty, value);
			}
		} // Extent
		#endregion // Extent
		#region PreTerminal
		/// <summary>
		/// Identifies the <see cref="PreTerminal"/> dependency property.
		/// </summary>
		/// <seealso cref="PreTerminal"/>
		public static readonly DependencyProperty PreTerminalProperty =
			DependencyProperty.Register("PreTerminal", typeof(double), typeof(LinearGaugeLabelGroup), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the differential between the end of scale and the last <see cref="Label"/> of this <see cref="LinearGaugeLabelGroup"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This makes it possible to suppress the last label from being displayed.
		/// </para>
		/// </remarks>
		/// <seealso cref="PreTerminalProperty"/>
		/// <value>Value in frame coordinates.</value>
		public virtual double PreTerminal
		{
			get
			{
				return (double)this.GetValue(PreTerminalProperty);
			}
			set
			{
				this.SetValue(PreTerminalProperty, value);
			}
		} // PreTerminal
		#endregion // PreTerminal
		#region PostInitial
		/// <summary>
		/// Identifies the <see cref="PostInitial"/> dependency property.
		/// </summary>
		/// <seealso cref="PostInitial"/>
		public static readonly DependencyProperty PostInitialProperty =
			DependencyProperty.Register("PostInitial", typeof(double), typeof(LinearGaugeLabelGroup), new PropertyMetadata(0.0, HandlePropertyChanged));
		/// <summary>
		/// Gets or sets the differential between the start of scale and the first <see cref="Label"/> of this <see cref="LinearGaugeLabelGroup"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This makes it possible to suppress the first label from being displayed.
		/// </para>
		/// </remarks>
		/// <seealso cref="PostInitialProperty"/>
		/// <value>Value in frame coordinates.</value>
		public virtual double PostInitial
		{
			get
			{
				return (double)this.GetValue(PostInitialProperty);
			}
			set
			{
				this.SetValue(PostInitialProperty, value);
			}
		} // PostInitial
		#endregion // PostInitial
		#endregion // Common
		#endregion // Public Properties
		#region Private/Internal Properties
		#region LabelTranslates
		// The TranslateTransforms that has to be applied to each Label so that it is centered on the tick mark.
		private Dictionary<Label, TranslateTransform> LabelTranslates
		{
			get
			{
				return this._LabelTranslates;
			}
			set
			{
				this._LabelTranslates = value;
			}
		} // LabelTranslates
		#endregion // LabelTranslates
		#endregion // Private/Internal Properties
		#endregion // Properties
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="LinearGaugeLabelGroup"/> class.
		/// </summary>
		public LinearGaugeLabelGroup()
		{
			this.DefaultStyleKey = typeof(LinearGaugeLabelGroup);

			// A resize of the group rebuilds every label, not just its layout.
			this.SizeChanged += new SizeChangedEventHandler(this.LinearGaugeLabelSet_SizeChanged);
		} // LinearGaugeLabelGroup
		#endregion // Constructor
		#region Methods
		#region Private Methods
		#region Event Handlers
		private Dictionary<Label, TranslateTransform> _LabelTranslates;
		// This responds to its own size changing.
		private void LinearGaugeLabelSet_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			this.Draw();
		} // LinearGaugeLabelSet_SizeChanged
		#endregion // Event Handlers
		#endregion Private Methods
		#region Internal Methods
		/// <summary>
		/// Updates the drawing or any child elements when gauge is drawn initially or resized with its 
		/// major tick marks positions sticking out.
		/// </summary>
		internal override void Draw()
		{
			if (this.Scale == null || this.RootElement == null || !this.Scale.IsValidScale)
			{
				return;
			}

			Canvas rootCanvas = new Canvas();
			// Every redraw replaces the whole canvas, so the labels from the previous draw are
			// discarded rather than updated.
			this.RootElement.Content = rootCanvas;

			// The map is replaced alongside the canvas, so it holds only labels from the latest
			// draw. The size handler checks it before use because of this.
			this.LabelTranslates = new Dictionary<Label, TranslateTransform>();

			// One dictionary is shared by every label in this loop and is overwritten each time,
			// so handlers see only the current label's value.
			var dataContext = new Dictionary<String, Object>();
			this.Scale.ScaleLoop(this.Interval, this.PostInitial, this.PreTerminal, (currentValue) =>
			{
				Label currentLabel = new Label();
				currentLabel.Style = this.LabelStyle;

				// The value is stored on the label itself, and the size handler positions the
				// label from this value.
				dataContext["DATA_VALUE"] = currentLabel.Value = currentValue;
				// Formatted with the current culture before handlers get to rewrite it.
				LabelAddingEventArgs e = new LabelAddingEventArgs(currentValue.ToString(CultureInfo.CurrentCulture), dataContext);
				OnLabelAdding(e);
				currentLabel.Text = e.Text;

				if (this.Foreground != null)
				{
					// Each label gets its own copy of the brush rather than sharing the group's
					// Foreground instance.
					currentLabel.Foreground = BrushUtil.Duplicate(this.Foreground);
				}

				// Centering depends on the label's measured size, which is unknown here, so the
				// transform is registered now and filled in once the label is sized.
				currentLabel.RenderTransform = (this.LabelTranslates[currentLabel] = new TranslateTransform());
				// Positioning happens in the size handler, not here. A label is placed only once
				// its size is known.
				currentLabel.SizeChanged += this.currentLabel_SizeChanged;

				rootCanvas.Children.Add(currentLabel);
			});
		} // Draw

		/// <summary>
		/// Updates the drawing or any child elements when the labels themselves are resized when run-time content resizing occurs.
		/// </summary>
		private void currentLabel_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			Label currentLabel = sender as Label;

			if (this.Scale.Orientation == System.Windows.Controls.Orientation.Horizontal)
			{
				// Horizontal labels are measured from the bottom. For example, a height of 100 and
				// an Extent of 0.75 put the label's center at 25 from the top.
				double highExtent = this.ActualHeight - this.ActualHeight * this.Extent;
				double x = this.Scale.Map(currentLabel.Value);

				double labelHalfWidth = e.NewSize.Width / 2;
				var g = ((LinearGaugeScale)this.Scale).Gauge;
				if (g != null) {
					var gaugeWidth = g.ActualWidth;
					// Keeps a label's half-width inside the gauge width, counting the left inner
					// margin, so the end labels are not clipped. This applies only when the scale
					// has a gauge.
					if (x + labelHalfWidth + g.InnerMargin.Left > gaugeWidth) {
						x = gaugeWidth - labelHalfWidth - g.InnerMargin.Left;
					} else if (g.InnerMargin.Left + x - labelHalfWidth < 0) {
						x = labelHalfWidth - g.InnerMargin.Left;
					}
				}
				Canvas.SetLeft(currentLabel, x);
				Canvas.SetTop(currentLabel, highExtent);
			}
			else
			{
				// Vertical labels are measured from the left, unlike horizontal ones, which are
				// measured from the bottom.
				double highExtent = this.ActualWidth * this.Extent;
				Canvas.SetTop(currentLabel, this.Scale.Map(currentLabel.Value));
				Canvas.SetLeft(currentLabel, highExtent);
			}

			// Labels from an earlier draw may still raise size changes after the map has been
			// replaced, so the lookup is guarded.
			if (this.LabelTranslates.ContainsKey(currentLabel))
			{
				TranslateTransform translate = this.LabelTranslates[currentLabel];
				// Shifts the label by half its size so that its center, not its top-left corner,
				// sits on the mapped point.
				translate.X = -e.NewSize.Width / 2;
				translate.Y = -e.NewSize.Height / 2;
			}
		} // currentLabel_SizeChanged
		#endregion // Internal Methods
		#region Protected Methods
		#region OnLabelAdding
		/// <summary>
		/// Fires the <see cref="LabelAdding"/> event.
		/// </summary>
		protected virtual void OnLabelAdding(LabelAddingEventArgs args)
		{
			if (this.LabelAdding != null)
			{
				this.LabelAdding(this, args);
			}
		} // OnLabelAdding
		#endregion // OnLabelAdding
		#endregion // Protected Methods
		#region Public Methods
		#region Events
		/// <summary>
		/// Occurs when a new <see cref="Label"/> is being added to the <see cref="LinearGaugeLabelGroup"/> to allow
		/// developers the opportunity to customize the <see cref="Label.Text"/> for whatever reason they see fit.
		/// </summary>
		internal event EventHandler<LabelAddingEventArgs> LabelAdding;
		#endregion // Events

		#endregion // Public Methods
		#endregion // Methods
	} // LinearGaugeLabelGroup
} // Infragistics.Controls.Charts
