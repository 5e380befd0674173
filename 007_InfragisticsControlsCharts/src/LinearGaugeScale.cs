namespace Infragistics.Controls.Charts
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Represents a scale of a <see cref="XamLinearGauge"/> control.
    /// Defines a linear axis on which its elements are positioned.
    /// </summary>
    public class LinearGaugeScale : GaugeScaleBase, IHaveZIndex
    {
        #region Fields

        private const double DefaultEndValue = 100;

        /// <summary>
        /// DependencyProperty which defines the starting value of the scale.
        /// </summary>
        /// <value>The default value is 0.</value>
        public static readonly DependencyProperty StartValueProperty = DependencyProperty.Register("StartValue", typeof(double), typeof(LinearGaugeScale), new PropertyMetadata((double)0, OnStartValueChanged));
        /// <summary>
        /// DependencyProperty which defines the end value of the scale.
        /// </summary>
        /// <value>The default value is 100.</value>
        public static readonly DependencyProperty EndValueProperty = DependencyProperty.Register("EndValue", typeof(double), typeof(LinearGaugeScale), new PropertyMetadata((double)DefaultEndValue, OnEndValueChanged));
        /// <summary>
        /// ZIndex dependency property.
        /// </summary>
        public static readonly DependencyProperty ZIndexProperty = DependencyProperty.Register("ZIndex", typeof(int), typeof(LinearGaugeScale), new PropertyMetadata(0));
        /// <summary>
        /// DependencyProperty which defines the bar markers of the scale.
        /// </summary>
        /// <value>The default value is null.</value>
        public static readonly DependencyProperty BarMarkersProperty = DependencyProperty.Register("BarMarkers", typeof(ObservableCollection<LinearGaugeBarMarker>), typeof(LinearGaugeScale), new PropertyMetadata(null, OnBarMarkersChanged));
        /// <summary>
        /// DependencyProperty which defines the needles of the scale.
        /// </summary>
        /// <value>The default value is null.</value>
        public static readonly DependencyProperty NeedlesProperty = DependencyProperty.Register("Needles", typeof(ObservableCollection<LinearGaugeNeedle>), typeof(LinearGaugeScale), new PropertyMetadata(null, OnNeedlesChanged));
        /// <summary>
        /// DependencyProperty which defines the tick mark groups of the scale.
        /// </summary>
        /// <value>The default value is null.</value>
        public static readonly DependencyProperty TickMarkGroupsProperty = DependencyProperty.Register("TickMarkGroups", typeof(ObservableCollection<LinearGaugeTickMarkGroup>), typeof(LinearGaugeScale), new PropertyMetadata(null, OnTickMarkGroupsChanged));

        /// <summary>
        /// DependencyProperty which defines the label groups of the scale.
        /// </summary>
        /// <value>The default value is null.</value>
        public static readonly DependencyProperty LabelGroupsProperty = DependencyProperty.Register("LabelGroups", typeof(ObservableCollection<LinearGaugeLabelGroup>), typeof(LinearGaugeScale), new PropertyMetadata(null, OnLabelGroupsChanged));
        /// <summary>
        /// DependencyProperty which defines the ranges of the scale.
        /// </summary>
        /// <value>The default value is null.</value>
        public static readonly DependencyProperty RangesProperty = DependencyProperty.Register("Ranges", typeof(ObservableCollection<LinearGaugeRange>), typeof(LinearGaugeScale), new PropertyMetadata(null, OnRangesChanged));

        /// <summary>
        /// Occurs when a label of one of the label groups is being added.
        /// </summary>
        internal event EventHandler<LabelAddingEventArgs> LabelAdding;

        /// <summary>
        /// XamLinearGauge reference.
        /// </summary>
        private XamLinearGauge _linearGauge;
        /// <summary>
        /// Translate transforms of the needles.
        /// </summary>
        private Dictionary<GaugeNeedleBase, TranslateTransform> _NeedleTranslates;
        #endregion

        /// <summary>
        /// Creates a new instance of <see cref="LinearGaugeScale"/>.
        /// </summary>
        public LinearGaugeScale()
        {
            // Size changes of the root recompute Length and Breadth, then reposition markers and
            // remeasure ranges.
            base.RootElement.SizeChanged += RootElement_SizeChanged;
            // ScaleEnd is set here to match the EndValue default, because the change callback only
            // runs when a value differs from the default. Without this, ScaleEnd would never
            // receive 100 unless EndValue was set.
            this.ScaleEnd = DefaultEndValue;

            // Assigning each collection fires its change callback, which hooks CollectionChanged
            // and claims any items. Every collection is therefore non-null after construction
            // unless a caller later assigns null.
            this.TickMarkGroups = new ObservableCollection<LinearGaugeTickMarkGroup>();
            this.Needles = new ObservableCollection<LinearGaugeNeedle>();
            this.BarMarkers = new ObservableCollection<LinearGaugeBarMarker>();
            this.LabelGroups = new ObservableCollection<LinearGaugeLabelGroup>();
            this.Ranges = new ObservableCollection<LinearGaugeRange>();
        }

        /// <summary>
        /// Gets or sets the scale's start value.
        /// </summary>
        public double StartValue
        {
            get
            {
                return (double)this.GetValue(LinearGaugeScale.StartValueProperty);
            }
            set
            {
                this.SetValue(LinearGaugeScale.StartValueProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the <see cref="P:Gauges.LinearGaugeScale.StartValue"/> property has changed.
        /// </summary>
        /// <param name="d">The owner of the <see cref="StartValue"/> property.</param>
        /// <param name="e">The dependency property changed arguments.</param>
        private static void OnStartValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinearGaugeScale scale = (LinearGaugeScale)d;
            scale.OnStartValueChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// This method is called when the <see cref="P:Gauges.LinearGaugeScale.StartValue"/> property has changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnStartValueChanged(double oldValue, double newValue)
        {
            // ScaleStart is kept in step with StartValue before redrawing, because the elements
            // draw from ScaleStart and ScaleEnd.
            this.ScaleStart = newValue;
            this.InvalidateElements();
        }

        /// <summary>
        /// Gets or sets the scale's end value.
        /// </summary>
        public double EndValue
        {
            get
            {
                return (double)this.GetValue(LinearGaugeScale.EndValueProperty);
            }
            set
            {
                this.SetValue(LinearGaugeScale.EndValueProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the <see cref="P:Gauges.LinearGaugeScale.EndValue"/> property has changed.
        /// </summary>
        /// <param name="d">The owner of the <see cref="EndValue"/> property.</param>
        /// <param name="e">The dependency property changed arguments.</param>
        private static void OnEndValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinearGaugeScale scale = (LinearGaugeScale)d;
            scale.OnEndValueChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// This method is called when the <see cref="P:Gauges.LinearGaugeScale.EndValue"/> property has changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnEndValueChanged(double oldValue, double newValue)
        {
            // ScaleEnd is kept in step with EndValue before redrawing, because the elements draw
            // from ScaleStart and ScaleEnd.
            this.ScaleEnd = newValue;
            this.InvalidateElements();
        }

        #region ZIndex
        /// <summary>
        /// Gets or sets the z-index order for the scale.
        /// </summary>
        /// <value>The default value is 0.</value>
        /// <remarks>
        /// This property indicates the stacking order in the z-plane of this scale in relation to other scales.
        /// The default value is 0, since the scale by default doesn't have any visual output.
        /// </remarks>
        public int ZIndex
        {
            get
            {
                return (int)this.GetValue(LinearGaugeScale.ZIndexProperty);
            }
            set
            {
                this.SetValue(LinearGaugeScale.ZIndexProperty, value);
            }
        }
        #endregion

        #region Properties

        #region BarMarkers
        /// <summary>
        /// Gets or sets the scale's markers.
        /// </summary>
        public ObservableCollection<LinearGaugeBarMarker> BarMarkers
        {
            get
            {
                return (ObservableCollection<LinearGaugeBarMarker>)this.GetValue(LinearGaugeScale.BarMarkersProperty);
            }
            set
            {
                this.SetValue(LinearGaugeScale.BarMarkersProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the <see cref="P:LinearGaugeScale.BarMarkers"/> property has changed.
        /// </summary>
        /// <param name="d">The owner of the <see cref="BarMarkers"/> property.</param>
        /// <param name="e">The dependency property changed arguments.</param>
        private static void OnBarMarkersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinearGaugeScale scale = (LinearGaugeScale)d;
            scale.OnBarMarkersChanged((ObservableCollection<LinearGaugeBarMarker>)e.OldValue, (ObservableCollection<LinearGaugeBarMarker>)e.NewValue);
        }

        /// <summary>
        /// This method is called when the <see cref="P:LinearGaugeScale.BarMarkers"/> property has changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        private void OnBarMarkersChanged(ObservableCollection<LinearGaugeBarMarker> oldValue, ObservableCollection<LinearGaugeBarMarker> newValue)
        {
            // The handler is detached from the replaced collection, so changes to it no longer
            // rebuild this scale. Items already in it keep their Scale reference and label
            // subscriptions.
            if (oldValue != null)
            {

                oldValue.CollectionChanged -= this.HandleCollectionChanged;
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += this.HandleCollectionChanged;
                this.SetNewItemsSettings(newValue);
            }
            // The gauge is set only once the scale belongs to one. Before then, assigning a
            // collection just wires it up, and layout waits for the gauge.
            if (this.LinearGauge != null)
            {
                this.LinearGauge.ArrangeElements();
            }

        }
        #endregion

        #region Needles
        /// <summary>
        /// Gets or sets the scale's needles.
        /// </summary>
        public ObservableCollection<LinearGaugeNeedle> Needles
        {
            get
            {
                return (ObservableCollection<LinearGaugeNeedle>)this.GetValue(LinearGaugeScale.NeedlesProperty);
            }
            set
            {
                this.SetValue(LinearGaugeScale.NeedlesProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the <see cref="P:LinearGaugeScale.Needles"/> property has changed.
        /// </summary>
        /// <param name="d">The owner of the <see cref="Needles"/> property.</param>
        /// <param name="e">The dependency property changed arguments.</param>
        private static void OnNeedlesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinearGaugeScale scale = (LinearGaugeScale)d;
            scale.OnNeedlesChanged((ObservableCollection<LinearGaugeNeedle>)e.OldValue, (ObservableCollection<LinearGaugeNeedle>)e.NewValue);
        }

        /// <summary>
        /// This method is called when the <see cref="P:LinearGaugeScale.Needles"/> property has changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        private void OnNeedlesChanged(ObservableCollection<LinearGaugeNeedle> oldValue, ObservableCollection<LinearGaugeNeedle> newValue)
        {
            if (oldValue != null)
            {

                oldValue.CollectionChanged -= this.HandleCollectionChanged;
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += this.HandleCollectionChanged;
                this.SetNewItemsSettings(newValue);
            }
            if (this.LinearGauge != null)
            {
                this.LinearGauge.ArrangeElements();
            }

        }
        #endregion

        #region TickMarkGroups
        /// <summary>
        /// Gets or sets the scale's tick marks.
        /// </summary>
        public ObservableCollection<LinearGaugeTickMarkGroup> TickMarkGroups
        {
            get
            {
                return (ObservableCollection<LinearGaugeTickMarkGroup>)this.GetValue(LinearGaugeScale.TickMarkGroupsProperty);
            }
            set
            {
                this.SetValue(LinearGaugeScale.TickMarkGroupsProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the <see cref="P:LinearGaugeScale.TickMarkGroups"/> property has changed.
        /// </summary>
        /// <param name="d">The owner of the <see cref="TickMarkGroups"/> property.</param>
        /// <param name="e">The dependency property changed arguments.</param>
        private static void OnTickMarkGroupsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinearGaugeScale scale = (LinearGaugeScale)d;
            scale.OnTickMarkGroupsChanged((ObservableCollection<LinearGaugeTickMarkGroup>)e.OldValue, (ObservableCollection<LinearGaugeTickMarkGroup>)e.NewValue);
        }

        /// <summary>
        /// This method is called when the <see cref="P:LinearGaugeScale.TickMarkGroups"/> property has changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        private void OnTickMarkGroupsChanged(ObservableCollection<LinearGaugeTickMarkGroup> oldValue, ObservableCollection<LinearGaugeTickMarkGroup> newValue)
        {
            if (oldValue != null)
            {

                oldValue.CollectionChanged -= this.HandleCollectionChanged;
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += this.HandleCollectionChanged;
                this.SetNewItemsSettings(newValue);
            }
            if (this.LinearGauge != null)
            {
                this.LinearGauge.ArrangeElements();
            }

        }
        #endregion

        #region LabelGroups
        /// <summary>
        /// Gets or sets the scale's labels.
        /// </summary>
        public ObservableCollection<LinearGaugeLabelGroup> LabelGroups
        {
            get
            {
                return (ObservableCollection<LinearGaugeLabelGroup>)this.GetValue(LinearGaugeScale.LabelGroupsProperty);
            }
            set
            {
                this.SetValue(LinearGaugeScale.LabelGroupsProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the <see cref="P:LinearGaugeScale.LabelGroups"/> property has changed.
        /// </summary>
        /// <param name="d">The owner of the <see cref="LabelGroups"/> property.</param>
        /// <param name="e">The dependency property changed arguments.</param>
        private static void OnLabelGroupsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinearGaugeScale scale = (LinearGaugeScale)d;
            scale.OnLabelGroupsChanged((ObservableCollection<LinearGaugeLabelGroup>)e.OldValue, (ObservableCollection<LinearGaugeLabelGroup>)e.NewValue);
        }

        /// <summary>
        /// This method is called when the <see cref="P:LinearGaugeScale.LabelGroups"/> property has changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        private void OnLabelGroupsChanged(ObservableCollection<LinearGaugeLabelGroup> oldValue, ObservableCollection<LinearGaugeLabelGroup> newValue)
        {
            if (oldValue != null)
            {

                oldValue.CollectionChanged -= this.HandleCollectionChanged;
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += this.HandleCollectionChanged;
                this.SetNewItemsSettings(newValue);
            }
            
            if (this.LinearGauge != null)
            {
                this.LinearGauge.ArrangeElements();
            }

        }
        #endregion

        #region Ranges
        /// <summary>
        /// Gets or sets the scale's ranges.
        /// </summary>
        public ObservableCollection<LinearGaugeRange> Ranges
        {
            get
            {
                return (ObservableCollection<LinearGaugeRange>)this.GetValue(LinearGaugeScale.RangesProperty);
            }
            set
            {
                this.SetValue(LinearGaugeScale.RangesProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the <see cref="P:LinearGaugeScale.Ranges"/> property has changed.
        /// </summary>
        /// <param name="d">The owner of the <see cref="Ranges"/> property.</param>
        /// <param name="e">The dependency property changed arguments.</param>
        private static void OnRangesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LinearGaugeScale scale = (LinearGaugeScale)d;
            scale.OnRangesChanged((ObservableCollection<LinearGaugeRange>)e.OldValue, (ObservableCollection<LinearGaugeRange>)e.NewValue);
        }

        /// <summary>
        /// This method is called when the <see cref="P:LinearGaugeScale.Ranges"/> property has changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        private void OnRangesChanged(ObservableCollection<LinearGaugeRange> oldValue, ObservableCollection<LinearGaugeRange> newValue)
        {
            if (oldValue != null)
            {

                oldValue.CollectionChanged -= this.HandleCollectionChanged;
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += this.HandleCollectionChanged;
                this.SetNewItemsSettings(newValue);
            }
            
            if (this.LinearGauge != null)
            {
                this.LinearGauge.ArrangeElements();
            }

        }
        #endregion

        /// <summary>
        /// Gets the linear gauge the linear gauge element belongs to.
        /// </summary>
        internal XamLinearGauge Gauge { get; set; }

        /// <summary>
        /// Gets the actual interval used in the scale.
        /// </summary>
        public override double ActualInterval
        {
            get
            {
                // Zero and negative Interval values both count as unset and fall through to the
                // ten-step default.
                if (this.Interval > 0)
                {
                    return this.Interval;
                }

                // With no positive Interval, the range is split into ten steps: a scale from 0 to
                // 100 gives 10, and one from 20 to 70 gives 5. If StartValue is above EndValue the
                // result is negative.
                return (this.ScaleEnd - this.ScaleStart) / 10;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method is called when the <see cref="P:LinearGaugeScale.Orientation"/> Property has changed.
        /// </summary>
        /// <param name="oldValue">The old Value.</param>
        /// <param name="newValue">The new Value.</param>
        protected override void OnOrientationChanged(Orientation oldValue, Orientation newValue)
        {
            base.OnOrientationChanged(oldValue, newValue);

            if (this.LinearGauge != null)
            {
                LinearGauge.ArrangeElements();
                // In this method, only an orientation change also repositions the markers, because
                // their placement depends on which axis Length follows.
                this.PositionMarkers();
            }

        }

        /// <summary>
        /// This method is called when the <see cref="P:LinearGaugeScale.IsReversed"/> Property has changed.
        /// </summary>
        /// <param name="oldValue">The old Value.</param>
        /// <param name="newValue">The new Value.</param>
        protected override void OnIsReversedChanged(bool oldValue, bool newValue)
        {
            base.OnIsReversedChanged(oldValue, newValue);

            if (this.LinearGauge != null)
            {
                LinearGauge.ArrangeElements();
            }

        }

        /// <summary>
        /// This method is called when the <see cref="P:LinearGaugeScale.Interval"/> Property has changed.
        /// </summary>
        /// <param name="oldValue">The old Value.</param>
        /// <param name="newValue">The new Value.</param>
        protected override void OnIntervalChanged(double oldValue, double newValue)
        {
            base.OnIntervalChanged(oldValue, newValue);

            if (this.LinearGauge != null)
            {
                LinearGauge.ArrangeElements();
            }

        }

        /// <summary>
        /// Occurs when one of the scale's element collections changes.
        /// </summary>
        /// <param name="sender">The object which raises the event.</param>
        /// <param name="e">The event arguments.</param>
        private void HandleCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only adding bar markers or needles triggers repositioning. Other elements get their
            // placement from the rebuild alone.
            bool repositionMarkers = false;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        foreach (object item in e.NewItems)
                        {
                            GaugeScaleElement element = item as GaugeScaleElement;
                            if (element != null)
                            {
                                element.Scale = this;
                                LinearGaugeLabelGroup label = item as LinearGaugeLabelGroup;
                                if (label != null)
                                {
                                    label.LabelAdding += labelSet_LabelAdding;
                                }
                                // This is evaluated only for GaugeScaleElement items. A needle or
                                // bar marker that arrives through Replace does not set this flag.
                                repositionMarkers |= item is GaugeBarMarkerBase || item is GaugeNeedleBase;
                            }
                            else
                            {
                                // Ranges are checked on their own, apart from GaugeScaleElement,
                                // so they are still given this scale as their owner.
                                LinearGaugeRange range = item as LinearGaugeRange;
                                if (range != null)
                                {
                                    range.Scale = this;
                                }
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                // For Reset the event usually carries no OldItems, so label groups cleared this
                // way keep their LabelAdding subscription.
                case NotifyCollectionChangedAction.Reset:
                    if (e.OldItems != null)
                    {
                        foreach (object item in e.OldItems)
                        {
                            LinearGaugeLabelGroup label = item as LinearGaugeLabelGroup;
                            if (label != null)
                            {
                                label.LabelAdding -= labelSet_LabelAdding;
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null)
                    {
                        foreach (object item in e.OldItems)
                        {

                            LinearGaugeLabelGroup label = item as LinearGaugeLabelGroup;
                            if (label != null)
                            {
                                label.LabelAdding -= labelSet_LabelAdding;
                            }
                        }
                    }
                    if (e.NewItems != null)
                    {
                        foreach (object item in e.NewItems)
                        {
                            GaugeScaleElement element = item as GaugeScaleElement;
                            if (element != null)
                            {
                                element.Scale = this;
                                LinearGaugeLabelGroup label = item as LinearGaugeLabelGroup;
                                if (label != null)
                                {
                                    label.LabelAdding += labelSet_LabelAdding;
                                }
                            }
                            else
                            {
                                LinearGaugeRange range = item as LinearGaugeRange;
                                if (range != null)
                                {
                                    range.Scale = this;
                                }
                            }
                        }
                    }
                    break;
            }

            // The visual tree is rebuilt for every kind of change, including Move, which the
            // switch does not handle.
            this.PopulateRootElement();
            if (repositionMarkers)
            {
                this.PositionMarkers();
            }
        }

        /// <summary>
        /// This claims every item of a newly assigned collection for this scale, the same way the
        /// Add branch of HandleCollectionChanged does. It also wires label groups so their
        /// LabelAdding events bubble up through this scale.
        /// </summary>
        private void SetNewItemsSettings(IList items)
        {
            // A null collection is ignored, so passing null claims nothing.
            if (items == null)
            {
                return;
            }

            foreach (object item in items)
            {
                GaugeScaleElement element = item as GaugeScaleElement;
                if (element != null)
                {
                    element.Scale = this;
                    LinearGaugeLabelGroup label = item as LinearGaugeLabelGroup;
                    if (label != null)
                    {
                        label.LabelAdding += labelSet_LabelAdding;
                    }
                }
                else
                {
                    LinearGaugeRange range = item as LinearGaugeRange;
                    if (range != null)
                    {
                        range.Scale = this;
                    }
                }
            }
        }

        /// <summary>
        /// LabelAdding is raised again with this scale as the sender, so listeners see the scale
        /// rather than the individual label group. The original event arguments are passed through.
        /// </summary>
        private void labelSet_LabelAdding(object sender, LabelAddingEventArgs e)
        {
            if (this.LabelAdding != null)
            {
                this.LabelAdding(this, e);
            }
        }

        /// <summary>
        /// Gets or sets XamLinearGauge to the scale.
        /// </summary>
        internal XamLinearGauge LinearGauge
        {
            get
            {
                return _linearGauge;
            }
            set
            {
                _linearGauge = value;
            }
        }

        /// <summary>
        /// Invalidates all of the elements in the collection.
        /// </summary>
        protected override void InvalidateElements()
        {
            // Nothing is drawn while the scale is being added to its parent or while the base
            // class reports an invalid scale. This avoids drawing against an incomplete state.
            if (this.AddingToParent || !this.IsValidScale)
            {
                return;
            }

            // The collections are enumerated without a null check, so by this point they must be
            // non-null.
            foreach (LinearGaugeTickMarkGroup tickMarkGroup in this.TickMarkGroups)
            {
                tickMarkGroup.Draw();
            }

            foreach (LinearGaugeLabelGroup labelGroup in this.LabelGroups)
            {
                labelGroup.Draw();
            }

            foreach (GaugeBarMarkerBase barMarker in this.BarMarkers)
            {
                barMarker.Invalidate();
            }

            foreach (GaugeNeedleBase needle in this.Needles)
            {
                needle.Invalidate();                
            }

            foreach (LinearGaugeRange range in this.Ranges)
            {
                // Ranges only have their measure invalidated, so they resize on the next layout
                // pass instead of drawing right away.
                range.InvalidateMeasure();
            }
        }
        #endregion

        #region Panel

        /// <summary>
        /// Sets the elements at the root element of the scale.
        /// </summary>
        internal override void PopulateRootElement()
        {
            // Until the scale is attached there is no tree to populate. The collection handlers
            // call this repeatedly, and it does nothing until then.
            if (!this.IsAttached)
            {
                return;
            }

            // Bar markers and needles sit inside wrapper canvases. Those wrappers are emptied
            // first so each element is detached from its old parent before being added again; an
            // element can have only one visual parent.
            foreach (UIElement child in RootElement.Children)
            {
                Canvas childCanvas = child as Canvas;
                if (childCanvas != null)
                {
                    childCanvas.Children.Clear();
                }
            }
            // The root is rebuilt from scratch on every call, so the order of its children always
            // follows the sorted element list.
            RootElement.Children.Clear();
            List<IHaveZIndex> elements = new List<IHaveZIndex>();
            if (this.Ranges != null)
            {
                foreach (LinearGaugeRange range in this.Ranges)
                {
                    elements.Add(range);
                }
            }
            if (this.TickMarkGroups != null)
            {
                foreach (LinearGaugeTickMarkGroup tickMarkGroup in this.TickMarkGroups)
                {
                    elements.Add(tickMarkGroup);
                }
            }
            if (this.LabelGroups != null)
            {
                foreach (LinearGaugeLabelGroup labelGroup in this.LabelGroups)
                {
                    elements.Add(labelGroup);
                }
            }
            if (this.BarMarkers != null)
            {
                foreach (LinearGaugeBarMarker barMarker in this.BarMarkers)
                {
                    elements.Add(barMarker);
                }
            }
            if (this.Needles != null)
            {
                foreach (LinearGaugeNeedle needle in this.Needles)
                {
                    elements.Add(needle);
                }
            }

            // OrderBy is a stable sort, so elements with equal ZIndex keep the gathering order
            // above: ranges, tick marks, labels, bar markers, then needles. Later children draw on
            // top, so at equal ZIndex the needles end up above everything else.
            var orderedElements = elements.OrderBy(el => el.ZIndex);
            // The sorted sequence is materialised once so the loop below does not re-run the sort.
            elements = new List<IHaveZIndex>(orderedElements.ToArray());

            // The transform map is recreated on each rebuild. Needles that were removed drop out
            // of it, and RefreshNeedle ignores them from then on.
            this.NeedleTranslates = new Dictionary<GaugeNeedleBase, TranslateTransform>();

            foreach (IHaveZIndex element in elements)
            {
                GaugeBarMarkerBase gbm = element as GaugeBarMarkerBase;
                if (gbm != null)
                {
                    // Each bar marker gets its own canvas, so it can be placed with Canvas
                    // attached properties while keeping its slot in the z-order.
                    Canvas c = new Canvas();
                    RootElement.Children.Add(c);
                    if (this.Orientation == Orientation.Horizontal)
                    {
                        Canvas.SetLeft(gbm, 0);
                    }
                    else
                    {
                        // The wrapper canvas has only just been created and has not been laid out,
                        // so its ActualHeight is still 0 here. The final position comes from
                        // UpdatePosition in PositionMarkers.
                        Canvas.SetTop(gbm, c.ActualHeight - this.Map(gbm.Value));
                    }
                    c.Children.Add(gbm);
                    continue;
                }

                GaugeNeedleBase nee = element as GaugeNeedleBase;
                if (nee != null)
                {
                    Canvas c = new Canvas();
                    RootElement.Children.Add(c);

                    // The translate is held in the map so later size changes can change its offset
                    // without rebuilding the needle's transform.
                    TransformGroup transformGroup = new TransformGroup();
                    NeedleTranslates[nee] = new TranslateTransform();
                    transformGroup.Children.Add(NeedleTranslates[nee]);

                    if (this.Orientation == Orientation.Vertical)
                    {
                        VisualStateManager.GoToState(nee, "Vertical", false);
                    }
                    else
                    {
                        VisualStateManager.GoToState(nee, "Horizontal", false);
                    }
                    nee.RenderTransform = transformGroup;
                    // This subscribes again on every rebuild without unsubscribing first, so a
                    // needle that is rebuilt repeatedly collects one handler per rebuild.
                    nee.SizeChanged += needle_SizeChanged;
                    c.Children.Add(nee);

                    // The needle's RenderSize may still be zero on the first pass.
                    // needle_SizeChanged calls this again once the real size is known.
                    RefreshNeedle(nee);

                    continue;
                }

                GaugeScaleElement gse = element as GaugeScaleElement;
                if (gse != null)
                {
                    RootElement.Children.Add(gse);
                    continue;
                }

                LinearGaugeRange range = element as LinearGaugeRange;
                if (range != null)
                {
                    RootElement.Children.Add(range);
                }
            }
        }

        private void RootSizeChanged()
        {
            this.PositionMarkers();
            foreach (LinearGaugeRange range in this.Ranges)
            {
                range.InvalidateMeasure();
            }
        }

        private void RefreshNeedle(GaugeNeedleBase needle)
        {
            // Needles that have not yet been placed by PopulateRootElement have no transform and
            // are skipped.
            if (!this.NeedleTranslates.ContainsKey(needle))
            {
                return;
            }
            if (this.Orientation == Orientation.Horizontal)
            {
                // Shifting by half the needle's rendered height centres it across the bar. In
                // horizontal layout the shift is along X, in vertical layout along Y. A 20-unit
                // needle moves by -10.
                this.NeedleTranslates[needle].X = -needle.RenderSize.Height / 2;
            }
            else
            {
                this.NeedleTranslates[needle].Y = -needle.RenderSize.Height / 2;
            }

            // This runs after the offset is updated, so the position is computed with the current
            // centring.
            needle.UpdatePosition(this);
        }

        private void needle_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            GaugeNeedleBase needle = sender as GaugeNeedleBase;
            this.RefreshNeedle(needle);
        }

        /// <summary>
        /// Both positioning passes are skipped while the scale is invalid, in the same way drawing
        /// is.
        /// </summary>
        private void PositionMarkers()
        {
            if (!this.IsValidScale)
            {
                return;
            }

            if (this.BarMarkers != null)
            {
                foreach (GaugeBarMarkerBase barMarker in this.BarMarkers)
                {
                    barMarker.UpdatePosition(this);
                }
            }

            if (this.Needles != null)
            {
                foreach (GaugeNeedleBase needle in this.Needles)
                {
                    needle.UpdatePosition(this);
                }
            }
        }

        private void RootElement_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Length and Breadth come from different dimensions of the root size depending on
            // Orientation: in horizontal layout Length takes the width, in vertical layout it
            // takes the height. Markers and needles are positioned from these values.
            if (this.Orientation == Orientation.Horizontal)
            {
                this.Length = e.NewSize.Width;
                this.Breadth = e.NewSize.Height;
            }
            else
            {
                this.Length = e.NewSize.Height;
                this.Breadth = e.NewSize.Width;
            }

            // This runs after Length and Breadth are updated, so the markers are positioned
            // against the new size.
            this.RootSizeChanged();
        }

        #endregion

        private Dictionary<GaugeNeedleBase, TranslateTransform> NeedleTranslates
        {
            get
            {
                return _NeedleTranslates;
            }
            set
            {
                _NeedleTranslates = value;
            }
        }
    }
}
