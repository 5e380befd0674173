/*
 * Holds a radial gauge's mapping from values to angles and the four collections drawn on it:
 * ranges, tick mark groups, label groups and needles. Whenever a collection is replaced or
 * changes, its items get a back-reference to the scale, label groups have their LabelAdding event
 * forwarded, and the root Grid is rebuilt in z-index order. Draw moves that Grid into a container
 * and fills it. Each needle gets its own Canvas and a translate-then-rotate transform whose angle
 * comes from Map. Resizing the root Grid sets Radius to half its width and repositions needles.
 * Changing the value or angle bounds or the interval redraws the elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
    public class RadialGaugeScale : FrameworkElement
    {
        /// <summary>
        /// Assigning the collections goes through the dependency property setters, so each change
        /// callback subscribes to its empty collection. RadialGauge is still null at that point, so
        /// no arrange is requested. The root Grid's SizeChanged handler is attached here so that
        /// Radius follows the Grid's width from its first layout.
        /// </summary>
        public RadialGaugeScale()
        {
            this.TickMarkGroups = new ObservableCollection<RadialGaugeTickMarkGroup>();
            this.Needles = new ObservableCollection<RadialGaugeNeedle>();
            this.LabelGroups = new ObservableCollection<RadialGaugeLabelGroup>();
            this.Ranges = new ObservableCollection<RadialGaugeRange>();
            this.RootElement = new Grid();
            this.RootElement.SizeChanged += new SizeChangedEventHandler(RootElement_SizeChanged);
            this.NeedleRotates = new Dictionary<RadialGaugeNeedle, RotateTransform>();
            this.NeedleTranslates = new Dictionary<RadialGaugeNeedle, TranslateTransform>();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();


        }

        #region Needles

        public ObservableCollection<RadialGaugeNeedle> Needles
        {
            get { return (ObservableCollection<RadialGaugeNeedle>)GetValue(NeedlesProperty); }
            set { SetValue(NeedlesProperty, value); }
        }
        public static readonly DependencyProperty NeedlesProperty =
            DependencyProperty.Register("Needles", typeof(ObservableCollection<RadialGaugeNeedle>), typeof(RadialGaugeScale), new PropertyMetadata(null, OnNeedlesChanged));
        private static void OnNeedlesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadialGaugeScale)d).OnNeedlesChanged((ObservableCollection<RadialGaugeNeedle>)e.OldValue, (ObservableCollection<RadialGaugeNeedle>)e.NewValue);
        }
        /// <summary>
        /// Moves the CollectionChanged subscription from the old collection to the new one and
        /// gives every item already in the new collection its Scale. It then asks the owning gauge,
        /// if one is attached, to arrange its elements again.
        /// </summary>
        private void OnNeedlesChanged(ObservableCollection<RadialGaugeNeedle> oldValue, ObservableCollection<RadialGaugeNeedle> newValue)
        {
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= HandleCollectionChanged;
            }
            if (newValue != null)
            {
                newValue.CollectionChanged += HandleCollectionChanged;

                SetNewItemsSettings(newValue);
            }

            if (this.RadialGauge != null)
                this.RadialGauge.ArrangeElements();
        }

        #endregion //Needles

        #region TickMarkGroups

        public ObservableCollection<RadialGaugeTickMarkGroup> TickMarkGroups
        {
            get { return (ObservableCollection<RadialGaugeTickMarkGroup>)GetValue(TickMarkGroupsProperty); }
            set { SetValue(TickMarkGroupsProperty, value); }
        }
        public static readonly DependencyProperty TickMarkGroupsProperty =
            DependencyProperty.Register("TickMarkGroups", typeof(ObservableCollection<RadialGaugeTickMarkGroup>), typeof(RadialGaugeScale), new PropertyMetadata(null, OnTickMarkGroupsChanged));
        private static void OnTickMarkGroupsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadialGaugeScale)d).OnTickMarkGroupsChanged((ObservableCollection<RadialGaugeTickMarkGroup>)e.OldValue, (ObservableCollection<RadialGaugeTickMarkGroup>)e.NewValue);
        }
        /// <summary>
        /// Uses the same unhook, hook, assign and arrange sequence as OnNeedlesChanged, applied to
        /// tick mark groups.
        /// </summary>
        private void OnTickMarkGroupsChanged(ObservableCollection<RadialGaugeTickMarkGroup> oldValue, ObservableCollection<RadialGaugeTickMarkGroup> newValue)
        {
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= HandleCollectionChanged;
            }
            if (newValue != null)
            {
                newValue.CollectionChanged += HandleCollectionChanged;

                SetNewItemsSettings(newValue);
            }

            if (this.RadialGauge != null)
                this.RadialGauge.ArrangeElements();
        }

        #endregion //TickMarkGroups

        #region LabelGroups

        public ObservableCollection<RadialGaugeLabelGroup> LabelGroups
        {
            get { return (ObservableCollection<RadialGaugeLabelGroup>)GetValue(LabelGroupsProperty); }
            set { SetValue(LabelGroupsProperty, value); }
        }
        public static readonly DependencyProperty LabelGroupsProperty =
            DependencyProperty.Register("LabelGroups", typeof(ObservableCollection<RadialGaugeLabelGroup>), typeof(RadialGaugeScale), new PropertyMetadata(null, OnLabelGroupsChanged));
        private static void OnLabelGroupsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadialGaugeScale)d).OnLabelGroupsChanged((ObservableCollection<RadialGaugeLabelGroup>)e.OldValue, (ObservableCollection<RadialGaugeLabelGroup>)e.NewValue);
        }
        /// <summary>
        /// Uses the same sequence for label groups. SetNewItemsSettings also subscribes this scale
        /// to each group's LabelAdding event.
        /// </summary>
        private void OnLabelGroupsChanged(ObservableCollection<RadialGaugeLabelGroup> oldValue, ObservableCollection<RadialGaugeLabelGroup> newValue)
        {
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= HandleCollectionChanged;
            }
            if (newValue != null)
            {
                newValue.CollectionChanged += HandleCollectionChanged;

                SetNewItemsSettings(newValue);
            }

            if (this.RadialGauge != null)
                this.RadialGauge.ArrangeElements();
        }

        #endregion //LabelGroups

        #region Ranges

        public ObservableCollection<RadialGaugeRange> Ranges
        {
            get { return (ObservableCollection<RadialGaugeRange>)GetValue(RangesProperty); }
            set { SetValue(RangesProperty, value); }
        }
        public static readonly DependencyProperty RangesProperty =
            DependencyProperty.Register("Ranges", typeof(ObservableCollection<RadialGaugeRange>), typeof(RadialGaugeScale), new PropertyMetadata(null, OnRangesChanged));
        private static void OnRangesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadialGaugeScale)d).OnRangesChanged((ObservableCollection<RadialGaugeRange>)e.OldValue, (ObservableCollection<RadialGaugeRange>)e.NewValue);
        }
        /// <summary>
        /// Uses the same sequence for ranges.
        /// </summary>
        private void OnRangesChanged(ObservableCollection<RadialGaugeRange> oldValue, ObservableCollection<RadialGaugeRange> newValue)
        {
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= HandleCollectionChanged;
            }
            if (newValue != null)
            {
                newValue.CollectionChanged += HandleCollectionChanged;

                SetNewItemsSettings(newValue);
            }

            if (this.RadialGauge != null)
                this.RadialGauge.ArrangeElements();
        }

        #endregion //Ranges

        /// <summary>
        /// Shared change callback for the four bounds properties. Only a change to StartValue,
        /// EndValue, StartAngle or EndAngle triggers a redraw, and only when the sender is a
        /// RadialGaugeScale.
        /// </summary>
        private static void HandlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == StartValueProperty ||
               e.Property == EndValueProperty ||
               e.Property == StartAngleProperty ||
               e.Property == EndAngleProperty)
            {
                RadialGaugeScale scale = sender as RadialGaugeScale;
                if (scale != null)
                    scale.InvalidateElements();
            }
        }
        /// <summary>
        /// Does nothing while AddingToParent is set or while the scale is inverted or empty. For
        /// example, StartValue 50 with EndValue 50 is skipped. Otherwise tick mark and label groups
        /// redraw, ranges are remeasured and needles are invalidated, in that order.
        /// </summary>
        private void InvalidateElements()
        {
            if (this.AddingToParent)
                return;

            if (!this.IsValidScale)
                return;

            foreach (RadialGaugeTickMarkGroup tmg in this.TickMarkGroups)
                tmg.Draw();

            foreach (RadialGaugeLabelGroup lg in this.LabelGroups)
                lg.Draw();

            foreach (RadialGaugeRange radialGaugeRange in this.Ranges)
                radialGaugeRange.InvalidateMeasure();

            foreach (RadialGaugeNeedle needle in this.Needles)
                needle.Invalidate();
        }

        #region StartValue

        /// <summary>
        /// Defaults to 0. With the EndValue default of 100, the values 0 to 100 are spread across
        /// the default angles.
        /// </summary>
        public virtual double StartValue
        {
            get { return (double)GetValue(StartValueProperty); }
            set { SetValue(StartValueProperty, value); }
        }
        public static readonly DependencyProperty StartValueProperty =
            DependencyProperty.Register("StartValue", typeof(double), typeof(RadialGaugeScale), new PropertyMetadata(0.0d, HandlePropertyChanged));

        #endregion //StartValue

        #region EndValue

        public virtual double EndValue
        {
            get { return (double)GetValue(EndValueProperty); }
            set { SetValue(EndValueProperty, value); }
        }
        public static readonly DependencyProperty EndValueProperty =
            DependencyProperty.Register("EndValue", typeof(double), typeof(RadialGaugeScale), new PropertyMetadata(100d, HandlePropertyChanged));

        #endregion //EndValue

        #region StartAngle

        /// <summary>
        /// Defaults to 120 degrees. The value is used directly as a RotateTransform angle, so it is
        /// measured clockwise from the positive X axis.
        /// </summary>
        public virtual double StartAngle
        {
            get { return (double)GetValue(StartAngleProperty); }
            set { SetValue(StartAngleProperty, value); }
        }
        public static readonly DependencyProperty StartAngleProperty =
            DependencyProperty.Register("StartAngle", typeof(double), typeof(RadialGaugeScale), new PropertyMetadata(120d, HandlePropertyChanged));

        #endregion //StartAngle

        #region EndAngle

        public virtual double EndAngle
        {
            get { return (double)GetValue(EndAngleProperty); }
            set { SetValue(EndAngleProperty, value); }
        }
        /// <summary>
        /// Defaults to 420, which gives a 300-degree sweep from StartAngle. An end past 360 lets
        /// the sweep cross the zero angle without wrapping.
        /// </summary>
        public static readonly DependencyProperty EndAngleProperty =
            DependencyProperty.Register("EndAngle", typeof(double), typeof(RadialGaugeScale), new PropertyMetadata(420d, HandlePropertyChanged));

        #endregion //EndAngle

        #region Interval

        /// <summary>
        /// The scale interval; used when greater than zero, otherwise a tenth of the value range is used.
        /// </summary>
        public double Interval
        {
            get { return (double)GetValue(IntervalProperty); }
            set { SetValue(IntervalProperty, value); }
        }
        public static readonly DependencyProperty IntervalProperty =
            DependencyProperty.Register("Interval", typeof(double), typeof(RadialGaugeScale), new PropertyMetadata(0.0d, OnIntervalChanged));
        private static void OnIntervalChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadialGaugeScale)d).OnIntervalChanged((double)e.OldValue, (double)e.NewValue);
        }
        /// <summary>
        /// Called when the value of the <see cref="Interval"/> property changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnIntervalChanged(double oldValue, double newValue)
        {
            // A new interval changes the spacing of ticks and labels, so the elements are redrawn.
            // The same skip conditions as for the bounds apply.
            InvalidateElements();
        }
        /// <summary>
        /// Gets the actual interval used to draw ticks and labels.
        /// </summary>
        public double ActualInterval
        {
            // Zero or negative Interval falls back to a tenth of the value span. For example, 0 to
            // 100 gives 10. If EndValue is below StartValue, the fallback is negative.
            get
            {
                if (this.Interval > 0) return this.Interval;
                return (this.EndValue - this.StartValue) / 10;
            }
        }

        #endregion //Interval

        #region findings

        /// <summary>
        /// Shared handler for all four collections. Add and Replace wire up the new items, while
        /// Remove, Reset and Replace unsubscribe LabelAdding from the removed label groups. Every
        /// action, including Move, ends with the root Grid being rebuilt.
        /// </summary>
        void HandleCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    SetNewItemsSettings(e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    if (e.OldItems != null)
                    {
                        foreach (var item in e.OldItems)
                        {
                            RadialGaugeLabelGroup labelSet = item as RadialGaugeLabelGroup;
                            if (labelSet != null)
                            {
                                labelSet.LabelAdding -= labelSet_LabelAdding;
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null)
                    {
                        foreach (var item in e.OldItems)
                        {
                            RadialGaugeLabelGroup labelSet = item as RadialGaugeLabelGroup;
                            if (labelSet != null)
                            {
                                labelSet.LabelAdding -= labelSet_LabelAdding;
                            }
                        }
                    }
                    SetNewItemsSettings(e.NewItems);
                    break;
            }
            PopulateRootElement();
        }
        /// <summary>
        /// A null list is ignored; Remove events, for example, carry no NewItems. Scale elements
        /// get this scale as Scale, and label groups among them also have LabelAdding forwarded.
        /// Items that are not scale elements but are ranges get Scale through the else branch.
        /// </summary>
        void SetNewItemsSettings(IList items)
        {
            if (items == null)
                return;
            foreach (var item in items)
            {
                RadialGaugeScaleElement ele = item as RadialGaugeScaleElement;
                if (ele != null)
                {
                    ele.Scale = this;

                    var labelSet = item as RadialGaugeLabelGroup;
                    if (labelSet != null)
                    {
                        labelSet.LabelAdding += labelSet_LabelAdding;
                    }
                }
                else
                {
                    var range = item as RadialGaugeRange;
                    if (range != null)
                    {
                        range.Scale = this;
                    }
                }
            }


        }

        #endregion

        #region LabelAdding

        /// <summary>
        /// Raised with the scale as sender and the label group's own arguments object, so changes a
        /// handler makes to those arguments are seen by the label group.
        /// </summary>
        internal event EventHandler<LabelAddingEventArgs> LabelAdding;
        void labelSet_LabelAdding(object sender, LabelAddingEventArgs e)
        {
            if (this.LabelAdding != null)
                this.LabelAdding(this, e);
        }

        #endregion //LabelAdding

        #region Radius

        /// <summary>
        /// Half the root Grid's width, set in RootElement_SizeChanged. It stays 0 until the Grid is
        /// first sized, and needle placement and MapInverse measure from it.
        /// </summary>
        private double Radius { get; set; }

        #endregion //Radius

        #region Internal

        #region AddingToParent

        /// <summary>
        /// While true, InvalidateElements returns early so bounds and interval changes do not
        /// redraw.
        /// </summary>
        private bool _addingToParent;
        internal bool AddingToParent
        {
            get { return this._addingToParent; }
            set { this._addingToParent = value; }
        }

        #endregion //AddingToParent

        #region IsValidScale

        /// <summary>
        /// True only when EndValue is strictly greater than StartValue. For example, 0 to 100 is
        /// valid, while 100 to 0 and 50 to 50 are not.
        /// </summary>
        internal bool IsValidScale
        {
            get { return this.EndValue > this.StartValue; }
        }

        #endregion //IsValidScale

        #region RadialGauge

        /// <summary>
        /// The owning gauge. While it is null, replacing a collection does not request an arrange.
        /// </summary>
        private XamRadialGauge _radialGauge;
        internal XamRadialGauge RadialGauge
        {
            get { return this._radialGauge; }
            set { this._radialGauge = value; }
        }

        #endregion //RadialGauge

        #region RootElement

        private Grid _RootElement;
        /// <summary>
        /// Created once in the constructor and only moved between containers by Draw. Every rebuild
        /// refills this same Grid.
        /// </summary>
        public virtual Grid RootElement
        {
            get { return _RootElement; }
            private set { _RootElement = value; }
        }

        #endregion //RootElement

        #region PopulateRootElement

        /// <summary>
        /// Rebuilds the root Grid's children from all four collections, ordered by ZIndex.
        /// </summary>
        void PopulateRootElement()
        {
            // The Grid has no parent until Draw has run, so collection changes before that point
            // build nothing.
            if (this.RootElement.Parent == null)
                return;

            // Needles sit inside their own Canvas, so those canvases are emptied first. This
            // detaches each needle before it is added to a new Canvas, because a WPF element can
            // have only one visual parent.
            foreach (var item in this.RootElement.Children)
            {
                if (item is Canvas)
                    ((Canvas)item).Children.Clear();
            }

            this.RootElement.Children.Clear();


            // Every item is cast to IHaveZIndex in the loops below. OrderBy is stable, so items
            // with equal ZIndex keep the order ranges, tick marks, labels, needles. Items added
            // later draw above earlier ones.
            List<IHaveZIndex> items = new List<IHaveZIndex>();

            if (this.Ranges != null)
                foreach (IHaveZIndex item in this.Ranges)
                    items.Add(item);

            if (this.TickMarkGroups != null)
                foreach (IHaveZIndex item in this.TickMarkGroups)
                    items.Add(item);

            if (this.LabelGroups != null)
                foreach (IHaveZIndex item in this.LabelGroups)
                    items.Add(item);

            if (this.Needles != null)
                foreach (IHaveZIndex item in this.Needles)
                    items.Add(item);

            // Order by z-index
            items = items.OrderBy(el => (int)el.ZIndex).ToArray().ToList();

            // The transform maps are rebuilt so that they hold only the needles in the current
            // collection. PositionNeedle ignores any needle without an entry.
            this.NeedleRotates.Clear();
            this.NeedleTranslates.Clear();

            foreach (var item in items)
            {
                RadialGaugeNeedle needle = item as RadialGaugeNeedle;
                if (needle != null)
                {
                    // Each needle is put into its own Canvas
                    Canvas canvasNeedle = new Canvas();
                    this.RootElement.Children.Add(canvasNeedle);

                    // The translate comes first to offset the needle by its origin point, and the
                    // rotate then turns the shifted needle about the gauge center.
                    TransformGroup tgroup = new TransformGroup();

                    this.NeedleTranslates[needle] = new TranslateTransform();
                    this.NeedleRotates[needle] = new RotateTransform();

                    tgroup.Children.Add(this.NeedleTranslates[needle]);
                    tgroup.Children.Add(this.NeedleRotates[needle]);

                    needle.RenderTransform = tgroup;
                    canvasNeedle.Children.Add(needle);

                    // Sets the translate from the needle's current size and applies the mapped
                    // angle and extents.
                    RefreshNeedle(needle);

                    // The translate offsets depend on RenderSize, so they are recomputed whenever
                    // the needle is resized.
                    needle.SizeChanged += needle_SizeChanged;

                    continue;
                }

                // Scale elements and ranges are placed directly in the root Grid, which fills it
                // at the same size.
                RadialGaugeScaleElement stuff = item as RadialGaugeScaleElement;
                if (stuff != null)
                {
                    this.RootElement.Children.Add(stuff);
                }
                else
                {
                    RadialGaugeRange range = item as RadialGaugeRange;
                    if (range != null)
                    {
                        this.RootElement.Children.Add(range);
                    }
                }
            }
        }
        /// <summary>
        /// Removes the root Grid from its previous Grid parent before adding it to the container,
        /// then builds its children. Calling Draw again therefore moves the scale rather than
        /// duplicating it.
        /// </summary>
        public virtual void Draw(Grid scalesContainer)
        {
            Grid parent = this.RootElement.Parent as Grid;
            if (parent != null)
                parent.Children.Remove(this.RootElement);

            scalesContainer.Children.Add(this.RootElement);

            PopulateRootElement();
        }
        /// <summary>
        /// Both maps are keyed by needle and filled together in PopulateRootElement.
        /// </summary>
        private Dictionary<RadialGaugeNeedle, RotateTransform> NeedleRotates { get; set; }
        private Dictionary<RadialGaugeNeedle, TranslateTransform> NeedleTranslates { get; set; }

        #endregion //PopulateRootElement

        #endregion //Internal

        /// <summary>
        /// Reapplies the translate offsets and position with the needle's new size.
        /// </summary>
        void needle_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RadialGaugeNeedle needle = sender as RadialGaugeNeedle;
            RefreshNeedle(needle);
        }

        /// <summary>
        /// Shifts the needle up by its height times RenderTransformOrigin.Y, or by half its height
        /// when that Y is 0. For example, a 20-high needle gets -10 for origin Y 0.5 and also for
        /// origin Y 0. X is shifted left by its width times RenderTransformOrigin.X.
        /// </summary>
        private void RefreshNeedle(RadialGaugeNeedle needle)
        {
            if (this.NeedleTranslates.ContainsKey(needle))
            {
                Point origin = needle.RenderTransformOrigin;

                if (origin.Y != 0)
                {
                    NeedleTranslates[needle].Y = -needle.RenderSize.Height * needle.RenderTransformOrigin.Y;
                }
                else
                {
                    NeedleTranslates[needle].Y = -needle.RenderSize.Height / 2;
                }
                NeedleTranslates[needle].X = -needle.RenderSize.Width * needle.RenderTransformOrigin.X;
            }

            PositionNeedle(needle);
        }
        /// <summary>
        /// Positions the needle at its own Value.
        /// </summary>
        internal void PositionNeedle(RadialGaugeNeedle needle)
        {
            PositionNeedle(needle, needle.Value);
        }
        // Takes the value separately so the needle's response can turn it to an in-between value.
        internal void PositionNeedle(RadialGaugeNeedle needle, double value)
        {
            // Needles that PopulateRootElement has not placed have no transforms, so they are left
            // alone.
            if (!this.NeedleRotates.ContainsKey(needle))
                return;

            // Rotation
            double mappedValue = this.Map(value);
            // Extents are fractions of the radius measured from the center. For example, Radius
            // 100, StartExtent -0.1 and EndExtent 0.8 give startX 90, endX 180 and a width of 90.
            double startX = (Radius + Radius * needle.StartExtent);
            double endX = (Radius + Radius * needle.EndExtent);
            // Map returns degrees, which RotateTransform.Angle expects.
            NeedleRotates[needle].Angle = mappedValue;

            // Turning the background brush by the opposite angle about its own center keeps the
            // brush pattern fixed while the needle rotates.
            if (needle.InverseBrushRotation == true && needle.Background != null)
                needle.Background.RelativeTransform = new RotateTransform() { Angle = -mappedValue, CenterY = .5, CenterX = .5 };

            // WPF adds the RenderTransformOrigin offset (ActualWidth × X, ActualHeight × Y) to the
            // whole transform. Subtracting that offset here puts the effective pivot at Radius −
            // startX, which is the gauge center relative to the needle's left edge.
            NeedleRotates[needle].CenterX = Radius - startX - needle.ActualWidth * needle.RenderTransformOrigin.X;

            NeedleRotates[needle].CenterY = -needle.ActualHeight * needle.RenderTransformOrigin.Y;
            

            // Position on the scale.
            Canvas.SetLeft(needle, startX);
            // With the top edge on the center line and the translate lifting the needle by its
            // origin height, the pivot lies on the needle's axis.
            Canvas.SetTop(needle, Radius);

            // Clamped at 0 because EndExtent below StartExtent would give a negative width, which
            // WPF rejects.
            needle.Width = Math.Max(0, endX - startX);

            needle.InvalidateArrange();
        }
        /// <summary>
        /// Only the width is used for Radius, so in a non-square Grid the center is placed at
        /// (width/2, width/2).
        /// </summary>
        void RootElement_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Radius = e.NewSize.Width / 2;

            if (Needles != null)
            {
                foreach (RadialGaugeNeedle needle in this.Needles)
                {
                    PositionNeedle(needle);
                }
            }

            if (Ranges != null)
            {
                foreach (RadialGaugeRange range in this.Ranges)
                {
                    range.InvalidateMeasure();                    
                }
            }
        }

        /// <summary>
        /// Maps the specified value to its position along the scale.
        /// </summary>
        /// <param name="value">The value to map.</param>
        /// <returns>The angle.</returns>
        public virtual double Map(double value)
        {
            // A NaN value sits at StartAngle. Values outside the range are not clamped and land
            // beyond the end angles.
            if (double.IsNaN(value))
                return this.StartAngle;

            double startDiff = this.EndValue - this.StartValue;
            double angleDiff = this.EndAngle - this.StartAngle;
            // With equal bounds, every value maps to the middle of the sweep.
            if (startDiff == 0) return this.StartAngle + angleDiff / 2;
            // Linear interpolation. With the defaults, value 50 gives 120 + 300 × 50 / 100 = 270.
            return this.StartAngle + angleDiff * (value - this.StartValue) / startDiff;
        }

        /// <summary>
        /// Inverses the mapping for the specified position.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>The value.</returns>
        public virtual double MapInverse(Point point)
        {
            // The gauge center is (Radius, Radius) in root Grid coordinates. Math.Atan2 of the
            // offset from that center gives the point's angle, which is passed through
            // MathUtil.Degrees to the angle overload.
            Point center = new Point(this.Radius, this.Radius);
            return MapInverse(MathUtil.Degrees(Math.Atan2(point.Y - center.Y, point.X - center.X)));
        }

        /// <summary>
        /// Inverses the mapping for the specified angle.
        /// </summary>
        /// <param name="angle">The angle.</param>
        /// <returns>The calculated value.</returns>
        public virtual double MapInverse(double angle)
        {
            // Inverts Map by measuring the angle forward from the start angle.
            angle = GeometryUtil.SimplifyAngle(angle);
            double startAngle = GeometryUtil.SimplifyAngle(this.StartAngle);
            double endAngle = GeometryUtil.SimplifyAngle(this.EndAngle);
            // An end that is not past the start after simplification is moved one turn on. Equal
            // angles therefore mean a full 360-degree sweep, and maxAngle is never 0.
            if (startAngle >= endAngle) endAngle += 360;
            while (angle < startAngle) angle += 360;
            while (angle > endAngle) angle -= 360;

            // For example, if start and end simplify to 120 and 60 and the angle to 30, the end
            // becomes 420 and the angle 390. That gives StartValue + 270 × span / 300, which is 90
            // on a 0 to 100 scale.
            double maxAngle = endAngle - startAngle;
            double maxValue = this.EndValue - this.StartValue;

            double value = this.StartValue + ((angle - startAngle) * maxValue / maxAngle);
            return value;
        }

        /// <summary>
        /// Forwards to GaugeScaleBase.ScaleLoop with this scale's StartValue, EndValue and
        /// ActualInterval, alongside the caller's interval and offsets.
        /// </summary>
        internal void ScaleLoop(double interval, double postInitial, double preTerminal, Action<double> action)
        {
            GaugeScaleBase.ScaleLoop(
                interval,
                postInitial, preTerminal,
                this.StartValue, this.EndValue, this.ActualInterval,
                action);
        }
    }
}
