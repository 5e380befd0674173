/*
 * Lays out the numeric labels of a radial gauge on a canvas inside the template's RootElement
 * presenter, creating one Label for each value the owning scale's ScaleLoop hands to the drawing
 * delegate. Both Draw overloads rebuild the canvas from scratch. Each label is anchored at Extent
 * × radius to the right of the gauge center and then rotated about that center by the scale's
 * mapped angle. LabelAdding lets listeners replace each label's text. A per-label
 * TranslateTransform, kept in LabelTranslates, is adjusted in SizeChanged once the label's size is
 * known. Redraws come from MeasureOverride when the offered size changes, from changes to any of
 * the six registered properties, and from Invalidate.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Markup;
using System.Globalization;
using System.Windows.Automation.Peers;
using System.Windows.Media.Animation;



namespace Infragistics.Controls.Charts
{
	[TemplatePart(Name = RADIALGAUGELABELSET_elementRootName, Type = typeof(ContentPresenter))]
	[StyleTypedPropertyAttribute(Property = "LabelStyle", StyleTargetType = typeof(Label))]
	public class RadialGaugeLabelGroup : RadialGaugeScaleElement
	{
		#region Members
		/// <summary>
		/// Must match the ContentPresenter name in the control template; OnApplyTemplate looks it
		/// up by this name, and drawing does nothing while it is missing.
		/// </summary>
		private const string RADIALGAUGELABELSET_elementRootName = "RootElement";
		/// <summary>
		/// Backing delegate for LabelAdding; OnLabelAdding skips raising it when no handler is
		/// attached.
		/// </summary>
		private EventHandler<LabelAddingEventArgs> _labelAdding;
		/// <summary>
		/// Size used by the last Draw(Size). Size.Empty never equals a real offered size, so
		/// resetting to it forces the next measure to redraw.
		/// </summary>
		private Size _lastDrawSize = Size.Empty;
		internal event EventHandler<LabelAddingEventArgs> LabelAdding
		{
			add { this._labelAdding += value; }
			remove { this._labelAdding -= value; }
		}
		/// <summary>
		/// Handlers run synchronously for each label before its text is set, so they may change
		/// args.Text to override the default formatting.
		/// </summary>
		protected virtual void OnLabelAdding(LabelAddingEventArgs args)
		{
			if (this._labelAdding != null)
			{
				this._labelAdding(this, args);
			}
		}
		#endregion

		#region Constructor
		public RadialGaugeLabelGroup()
		{

			this.DefaultStyleKey = typeof(RadialGaugeLabelGroup);
		}
		#endregion

		#region Property Changed Handlers

		/// <summary>
		/// Shared change callback for all six properties. It redraws from ActualWidth, so a change
		/// made before the first layout pass draws nothing and the measure pass does the drawing
		/// later.
		/// </summary>
		private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			RadialGaugeLabelGroup radialGaugeLabelGroup = sender as RadialGaugeLabelGroup;
			if (radialGaugeLabelGroup == null)
				return;

			if (e.Property == RadialGaugeLabelGroup.IntervalProperty ||
				e.Property == RadialGaugeLabelGroup.ExtentProperty ||
				e.Property == RadialGaugeLabelGroup.PreTerminalProperty ||
				e.Property == RadialGaugeLabelGroup.PostInitialProperty ||
				e.Property == RadialGaugeLabelGroup.OrientationProperty ||
                e.Property == RadialGaugeLabelGroup.LabelStyleProperty)
			{
				radialGaugeLabelGroup.Draw();
			}
		}
		#endregion

		#region Methods

		#region Public

		/// <summary>
		/// Forces a full rebuild at the current ActualWidth; like property changes, it does not
		/// update _lastDrawSize.
		/// </summary>
		public void Invalidate()
		{
			this.Draw();
		}
		#endregion
		
		#region Protected


		#endregion

		#region Internal


		#endregion

		#region Private


		#endregion

		#region Event Handlers


		#endregion
		#endregion

		#region Properties

		#region Public

		/// <summary>
		/// Fraction of the radius, measured from the center, at which labels are anchored; the
		/// default 0.75 on a 200-wide control puts the anchor 75 units out.
		/// </summary>
		public static readonly DependencyProperty ExtentProperty =
		   DependencyProperty.Register("Extent", typeof(double), typeof(RadialGaugeLabelGroup), new PropertyMetadata(.75, new PropertyChangedCallback(RadialGaugeLabelGroup.HandlePropertyChanged)));
        public virtual double Extent
        {
            get { return (double)this.GetValue(RadialGaugeLabelGroup.ExtentProperty); }
            set { this.SetValue(RadialGaugeLabelGroup.ExtentProperty, value); }
        }

		/// <summary>
		/// Interval, PostInitial and PreTerminal are only passed through to ScaleLoop; the scale
		/// decides what they mean.
		/// </summary>
		public static readonly DependencyProperty IntervalProperty =
		   DependencyProperty.Register("Interval", typeof(double), typeof(RadialGaugeLabelGroup), new PropertyMetadata(0.0, new PropertyChangedCallback(RadialGaugeLabelGroup.HandlePropertyChanged)));
        public virtual double Interval
        {
            get { return (double)this.GetValue(RadialGaugeLabelGroup.IntervalProperty); }
            set { this.SetValue(RadialGaugeLabelGroup.IntervalProperty, value); }
        }

		/// <summary>
		/// Selects the extra rotation added in Draw and the centering offsets applied in
		/// currentLabel_SizeChanged; the default is Outward.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty =
		   DependencyProperty.Register("Orientation", typeof(RadialLabelOrientation), typeof(RadialGaugeLabelGroup), new PropertyMetadata(RadialLabelOrientation.Outward, new PropertyChangedCallback(RadialGaugeLabelGroup.HandlePropertyChanged)));
        public virtual RadialLabelOrientation Orientation
        {
            get { return (RadialLabelOrientation)this.GetValue(RadialGaugeLabelGroup.OrientationProperty); }
            set { this.SetValue(RadialGaugeLabelGroup.OrientationProperty, value); }
        }

        public static readonly DependencyProperty PostInitialProperty =
		   DependencyProperty.Register("PostInitial", typeof(double), typeof(RadialGaugeLabelGroup), new PropertyMetadata(0.0, new PropertyChangedCallback(RadialGaugeLabelGroup.HandlePropertyChanged)));
        public virtual double PostInitial
        {
            get { return (double)this.GetValue(RadialGaugeLabelGroup.PostInitialProperty); }
            set { this.SetValue(RadialGaugeLabelGroup.PostInitialProperty, value); }
        }

		public static readonly DependencyProperty PreTerminalProperty =
		   DependencyProperty.Register("PreTerminal", typeof(double), typeof(RadialGaugeLabelGroup), new PropertyMetadata(0.0, new PropertyChangedCallback(RadialGaugeLabelGroup.HandlePropertyChanged)));
        public virtual double PreTerminal
        {
            get { return (double)this.GetValue(RadialGaugeLabelGroup.PreTerminalProperty); }
            set { this.SetValue(RadialGaugeLabelGroup.PreTerminalProperty, value); }
        }

		/// <summary>
		/// Applied to every label Draw creates; null leaves labels with their default style.
		/// </summary>
		public static readonly DependencyProperty LabelStyleProperty =
		   DependencyProperty.Register("LabelStyle", typeof(Style), typeof(RadialGaugeLabelGroup), new PropertyMetadata(null, new PropertyChangedCallback(RadialGaugeLabelGroup.HandlePropertyChanged)));
        public virtual Style LabelStyle
        {
            get { return this.GetValue(RadialGaugeLabelGroup.LabelStyleProperty) as Style; }
            set { this.SetValue(RadialGaugeLabelGroup.LabelStyleProperty, value); }
        }

		#endregion

		#region Internal

		#endregion

		#region Private

        /// <summary>
        /// Set in OnApplyTemplate and null until a template with RootElement is applied; each draw
        /// replaces its Content with a new canvas.
        /// </summary>
        private ContentPresenter RootElement
        { get; set; }


		#endregion

		#endregion

		#region Framework Overrides

		#region RadialGaugeScaleElement
		public override void OnApplyTemplate()
		{
			// Do this to make sure the logic in the base class gets called
			base.OnApplyTemplate();

			this.RootElement = this.GetTemplateChild(RADIALGAUGELABELSET_elementRootName) as ContentPresenter;
			// Forget the last drawn size so the next measure pass redraws into the new template
			// part.
			this._lastDrawSize = Size.Empty;
		}

		/// <summary>
		/// During measure, ActualWidth may not reflect the new size yet, so labels are laid out
		/// from the offered size instead. They are rebuilt only when that size changes, since
		/// Draw invalidates this measure again.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Only a change of offered size triggers a rebuild here; two measures at 200×200 draw
			// once, and a later 300×300 draws again.
			if (availableSize != this._lastDrawSize)
			{
				this.Draw(availableSize);
			}
			return base.MeasureOverride(availableSize);
		}

		internal void Draw(Size availableSize)
		{
			// Nothing can be placed without a scale to map values or a presenter to host the
			// canvas.
			if (this.Scale == null || this.RootElement == null)
				return;

			// Zero or negative space skips drawing and leaves _lastDrawSize unchanged, so a later
			// valid size still draws.
			if (availableSize.Width <= 0 || availableSize.Height <= 0)
				return;

			// Recorded before drawing so that the InvalidateMeasure at the end does not cause
			// another rebuild for the same size.
			this._lastDrawSize = availableSize;

			// A fresh canvas discards all labels from the previous draw.
			Canvas rootCanvas = new Canvas();
			this.RootElement.Content = rootCanvas;

			// Only the width defines the radius; the height is checked above but not used for
			// placement.
			double radius = availableSize.Width / 2;
			Point center = new Point(radius, radius);

			// Canvas x of the label anchor, the center plus Extent of the radius; with width 200
			// and Extent 0.75, radius is 100 and labelMid is 175.
			double labelMid = radius + (radius * this.Extent);

			// Replaced on each draw, so SizeChanged events from labels of an earlier draw find no
			// entry and are ignored.
			this.LabelTranslates = new Dictionary<Label, TranslateTransform>();
			// One dictionary is shared by every LabelAdding call in this draw; DATA_VALUE is
			// overwritten with each label's value before the event is raised.
			var context = new Dictionary<string, object>();
			this.Scale.ScaleLoop(
				this.Interval,
				this.PostInitial,
				this.PreTerminal,
				delegate(double currentValue)
				{
					Label currentLabel = new Label();
					currentLabel.Style = this.LabelStyle;

					context["DATA_VALUE"] = currentValue;
					// The default text is the raw value formatted with the current culture.
					LabelAddingEventArgs args = new LabelAddingEventArgs(currentValue.ToString(CultureInfo.CurrentCulture), context);
					this.OnLabelAdding(args);
					currentLabel.Text = args.Text;

					if (this.Foreground != null)
					{
						currentLabel.Foreground = BrushUtil.Duplicate(this.Foreground as Brush);
					}

					// The mapped value is used below as a rotation angle in degrees.
					double mappedValue = this.Scale.Map(currentValue);

					TransformGroup transformGroup = new TransformGroup();

					// Applied first. Its offsets are filled in by currentLabel_SizeChanged once
					// the label has a measured size; until then the label's top-left sits on the
					// anchor.
					TranslateTransform labelTranslate = new TranslateTransform();
					transformGroup.Children.Add(labelTranslate);
					this.LabelTranslates[currentLabel] = labelTranslate;

					// The middle transform rotates the label about its own anchor point.
					switch (this.Orientation)
					{
						case RadialLabelOrientation.Horizontal:
							// Cancels the final rotation, so the text stays level wherever it sits
							// around the gauge.
							transformGroup.Children.Add(new RotateTransform() { Angle = -mappedValue });
							break;

						case RadialLabelOrientation.Outward:
							// A quarter turn, so at angle zero the text runs across the radius
							// instead of along it.
							transformGroup.Children.Add(new RotateTransform() { Angle = 90 });
							break;

						case RadialLabelOrientation.Angular:
							// Adds nothing, so the text runs along the radius.
							break;
					}

					// Rotates about the gauge center. The pivot is relative to the label's
					// top-left at (labelMid, center.Y), so x = radius - labelMid lands on canvas x
					// = radius; with radius 100 and labelMid 175, CenterX is -75.
					transformGroup.Children.Add(new RotateTransform() { Angle = mappedValue, CenterX = radius - (labelMid), CenterY = 0 });

					// The centering offsets depend on the rendered size, which is only known after
					// layout.
					currentLabel.SizeChanged += new SizeChangedEventHandler(currentLabel_SizeChanged);
					currentLabel.RenderTransform = transformGroup;

					// Every label starts at the zero-angle point right of center, and its render
					// transforms move it into place.
					Canvas.SetLeft(currentLabel, labelMid);
					Canvas.SetTop(currentLabel, center.Y);
					rootCanvas.Children.Add(currentLabel);
				});

			// Requests a new layout pass for the new canvas; MeasureOverride then sees the
			// recorded size and does not redraw.
			this.InvalidateMeasure();
			this.InvalidateArrange();
		}

		/// <summary>
		/// Same layout as Draw(Size), but sized from ActualWidth. It leaves _lastDrawSize as it
		/// was, so a later measure with a different offered size still rebuilds.
		/// </summary>
		internal void Draw()
		{
			if (this.Scale == null || this.RootElement == null)
				return;

			if (this.ActualWidth <= 0 || this.ActualHeight <= 0)
				return;

			Canvas rootCanvas = new Canvas();
			this.RootElement.Content = rootCanvas;

			double radius = this.ActualWidth / 2;
			Point center = new Point(radius, radius);

			double labelMid = radius + (radius * this.Extent);

			this.LabelTranslates = new Dictionary<Label, TranslateTransform>();
			var context = new Dictionary<string, object>();
			this.Scale.ScaleLoop(
				this.Interval,
				this.PostInitial,
				this.PreTerminal,
				delegate(double currentValue)
				{
					Label currentLabel = new Label();
					currentLabel.Style = this.LabelStyle;

                    context["DATA_VALUE"] = currentValue;
                    LabelAddingEventArgs args = new LabelAddingEventArgs(currentValue.ToString(CultureInfo.CurrentCulture), context);
                    this.OnLabelAdding(args);
                    currentLabel.Text = args.Text;

					if (this.Foreground != null)
					{
						currentLabel.Foreground = BrushUtil.Duplicate(this.Foreground as Brush);
					}

					double mappedValue = this.Scale.Map(currentValue);

					TransformGroup transformGroup = new TransformGroup();

					TranslateTransform labelTranslate = new TranslateTransform();
					transformGroup.Children.Add(labelTranslate);
					this.LabelTranslates[currentLabel] = labelTranslate;

					switch (this.Orientation)
					{
						case RadialLabelOrientation.Horizontal:
							transformGroup.Children.Add(new RotateTransform() { Angle = -mappedValue });
							break;

						case RadialLabelOrientation.Outward:
							transformGroup.Children.Add(new RotateTransform() { Angle = 90 });
							break;

						case RadialLabelOrientation.Angular:
							break;
					}

					transformGroup.Children.Add(new RotateTransform() { Angle = mappedValue, CenterX = radius - (labelMid), CenterY = 0 });

					currentLabel.SizeChanged += new SizeChangedEventHandler(currentLabel_SizeChanged);
					currentLabel.RenderTransform = transformGroup;

					Canvas.SetLeft(currentLabel, labelMid);
					Canvas.SetTop(currentLabel, center.Y);
					rootCanvas.Children.Add(currentLabel);
				});

			this.InvalidateMeasure();
			this.InvalidateArrange();
		}

		/// <summary>
		/// Maps each label of the current draw to the translate transform at the start of its
		/// TransformGroup.
		/// </summary>
		private Dictionary<Label, TranslateTransform> LabelTranslates { get; set; }

		void currentLabel_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			Label label = sender as Label;
			// Labels from an earlier draw are absent from the current dictionary and are skipped.
			if (!this.LabelTranslates.ContainsKey(label))
				return;

			switch (this.Orientation)
			{
				case RadialLabelOrientation.Angular:
					// Keeps the left edge on the anchor and centers the text vertically on the
					// radial line.
					this.LabelTranslates[label].Y = -e.NewSize.Height / 2;
					break;

				case RadialLabelOrientation.Outward:
					// Puts the label's bottom-center on the anchor before the quarter-turn
					// rotation is applied.
					this.LabelTranslates[label].X = -e.NewSize.Width / 2;
					this.LabelTranslates[label].Y = -e.NewSize.Height;
					break;

				case RadialLabelOrientation.Horizontal:
					// Puts the label's center on the anchor, so the level text is centered on its
					// point.
					this.LabelTranslates[label].X = -e.NewSize.Width / 2;
					this.LabelTranslates[label].Y = -e.NewSize.Height / 2;
					break;
			}
		}
		#endregion
		#endregion
	}
}
