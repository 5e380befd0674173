namespace Infragistics.Controls.Charts
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Media;

    // Template Parts -- these are the names of Template Parts used by the XamRadialGauge.
    // To apply a new template to a gauge, the template must name elements consistent with these.
    // We use attributes to tell tools the name were internally expecting. So for example if a tool
    // wants to allow the user to create a new loosely styled gauge, it will know to use these names.

    /// <summary>
    /// Represents a Radial Gauge control used for displaying a value on a circular scale.
    /// </summary>
    [
        TemplatePart(Name = RADIALGAUGE_elementRootName, Type = typeof(ContentPresenter))]
    public class XamRadialGauge : Control
    {
        #region Fields

        // for each template part, define the template part name as a constant.
        private const string RADIALGAUGE_elementRootName = "RootElement";

        /// <summary>
        /// Square size worked out in MeasureOverride; ArrangeOverride hands this back unchanged, so
        /// arrange always reports the measured size.
        /// </summary>
        private Size _measuredSize;

        #endregion // Fields

        #region Constructor

        /// <summary>
        /// Creates and initializes a new <see cref="XamRadialGauge"/> instance.
        /// </summary>
        public XamRadialGauge()
        {
            // The default style key is needed so the template defined for this type is applied and
            // RootElement can be found.
            this.DefaultStyleKey = typeof(XamRadialGauge);
            // Setting Scales here runs OnScalesChanged, which subscribes to CollectionChanged, so
            // scales added later in markup or code are wired to the gauge.
            this.Scales = new ObservableCollection<RadialGaugeScale>();
            // Foreground has no change callback that can be hooked here, so it is bound onto
            // ForegroundProxy and the proxy's callback re-measures the scales when the colour
            // changes.
            this.SetBinding(ForegroundProxyProperty, new System.Windows.Data.Binding("Foreground") { Source = this });
            
            // Any failure while setting the watermark is swallowed so the gauge can still be
            // created.
            try
            {
                TrialHelper.SetWatermark(this);
            }
            catch
            {
            }
        }

        #endregion // Constructor

        #region LabelAdding

        /// <summary>
        /// Backing delegate for LabelAdding, replaced as a whole by the add and remove accessors
        /// below.
        /// </summary>
        private EventHandler<LabelAddingEventArgs> _labelAdding;
        /// <summary>
        /// Event that is called when a Label is being added on the scale
        /// </summary>
        public event EventHandler<LabelAddingEventArgs> LabelAdding
        {
            add
            {
                EventHandler<LabelAddingEventArgs> handler = this._labelAdding;
                EventHandler<LabelAddingEventArgs> expected;

                // Lock-free add: a new combined delegate is built and swapped in only if no other
                // thread changed the field in between; otherwise it loops with the latest value.
                do
                {
                    expected = handler;
                    EventHandler<LabelAddingEventArgs> newHandler = (EventHandler<LabelAddingEventArgs>)Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this._labelAdding, newHandler, expected);
                }
                while (handler != expected);
            }

            remove
            {
                EventHandler<LabelAddingEventArgs> handler = this._labelAdding;
                EventHandler<LabelAddingEventArgs> expected;

                // Same compare-and-swap loop as add, so a concurrent add or remove is never lost.
                do
                {
                    expected = handler;
                    EventHandler<LabelAddingEventArgs> newHandler = (EventHandler<LabelAddingEventArgs>)Delegate.Remove(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this._labelAdding, newHandler, expected);
                }
                while (handler != expected);
            }
        }

        /// <summary>
        /// Re-raises a scale's LabelAdding with the gauge as sender, so subscribers see the gauge
        /// rather than the individual scale.
        /// </summary>
        private void scale_LabelAdding(object sender, LabelAddingEventArgs e)
        {
            if (this._labelAdding != null)
            {
                this._labelAdding(this, e);
            }
        }

        #endregion // LabelAdding

        #region Scales

        /// <summary>
        /// DependencyProperty that indicates the Scales to be rendered in the <see cref="XamRadialGauge"/>.
        /// </summary>
        public static readonly DependencyProperty ScalesProperty = DependencyProperty.Register(
            "Scales", typeof(ObservableCollection<RadialGaugeScale>), typeof(XamRadialGauge), new PropertyMetadata(null, OnScalesChanged));

        /// <summary>
        /// Gets on sets Scales.
        /// </summary>
        public ObservableCollection<RadialGaugeScale> Scales
        {
            get
            {
                return (ObservableCollection<RadialGaugeScale>)this.GetValue(ScalesProperty);
            }

            set
            {
                this.SetValue(ScalesProperty, value);
            }
        }

        private static void OnScalesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamRadialGauge)d).OnScalesChanged((ObservableCollection<RadialGaugeScale>)e.OldValue, (ObservableCollection<RadialGaugeScale>)e.NewValue);
        }

        /// <summary>
        /// Subscribing to the new collection and unsubscribing from the old one keeps a replaced
        /// collection from still changing this gauge; the old collection's scales leave the root.
        /// </summary>
        private void OnScalesChanged(ObservableCollection<RadialGaugeScale> oldValue, ObservableCollection<RadialGaugeScale> newValue)
        {
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= this.Scales_CollectionChanged;

                foreach (RadialGaugeScale scale in oldValue)
                {
                    scale.LabelAdding -= this.scale_LabelAdding;

                    if (this.RootElement != null)
                    {
                        this.RootElement.Children.Remove(scale);
                        this.RootElement.Children.Remove(scale.RootElement);
                    }
                }
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += this.Scales_CollectionChanged;
                this.SetScalesSettings(newValue);
            }

            this.ArrangeElements();
        }

        /// <summary>
        /// A scale is only drawn when RootElement exists; before the template is applied,
        /// ArrangeElements draws it once OnApplyTemplate runs.
        /// </summary>
        private void Scales_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Grid root;
            if (this.RootElement != null)
            {
                root = this.RootElement;
            }
            else
            {
                root = null;
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        foreach (RadialGaugeScale scale in e.NewItems)
                        {
                            scale.RadialGauge = this;

                            // add event to handle new label
                            scale.LabelAdding += this.scale_LabelAdding;

                            // draw scale on grid if it's loaded
                            if (root != null)
                            {
                                scale.Draw(root);
                            }
                        }
                    }

                    break;

                // Reset carries no old items, so handlers on the cleared scales are not detached
                // here, and every child of the root is removed, not only the scales.
                case NotifyCollectionChangedAction.Reset:
                    if (root != null)
                    {
                        root.Children.Clear();
                    }

                    break;

                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        foreach (RadialGaugeScale scale in e.OldItems)
                        {
                            // remove event that handled new label added
                            scale.LabelAdding -= this.scale_LabelAdding;

                            if (root != null && root.Children.Contains(scale.RootElement))
                            {
                                root.Children.Remove(scale.RootElement);
                            }
                        }
                    }

                    break;

                // Old scales are detached and removed from the root, and the new ones wired up and
                // drawn.
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null)
                    {
                        foreach (RadialGaugeScale scale in e.OldItems)
                        {
                            scale.LabelAdding -= this.scale_LabelAdding;

                            if (root != null && root.Children.Contains(scale.RootElement))
                            {
                                root.Children.Remove(scale.RootElement);
                            }
                        }
                    }

                    if (e.NewItems != null)
                    {
                        foreach (RadialGaugeScale scale in e.NewItems)
                        {
                            scale.RadialGauge = this;

                            // add event to handle new label
                            scale.LabelAdding += this.scale_LabelAdding;

                            if (root != null)
                            {
                                scale.Draw(root);
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Attaches the gauge and the label handler to each scale; a null list does nothing.
        /// </summary>
        private void SetScalesSettings(System.Collections.IList items)
        {
            if (items == null)
            {
                return;
            }

            foreach (RadialGaugeScale scale in items)
            {
                scale.RadialGauge = this;

                // add event to handle new label
                scale.LabelAdding += this.scale_LabelAdding;
            }
        }

        #endregion // Scales

        #region Methods

        #region Public

        #region OnApplyTemplate

        /// <summary>
        /// Picks up the root element of the template and arranges the scales inside it.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Becomes null if the template has no Grid named RootElement; ArrangeElements then
            // does nothing.
            this.RootElement = this.GetTemplateChild(RADIALGAUGE_elementRootName) as Grid;

            this.ArrangeElements();
        }

        #endregion // OnApplyTemplate

        #region ArrangeOverride

        /// <summary>
        /// Arranges the content using the size computed during measure.
        /// </summary>
        /// <param name="finalSize">Size object representing final size.</param>
        /// <returns>A <see cref="T:System.Windows.Size"/> object representing the final size of the content subclass.</returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            // The square size worked out here is not used; the measured size from MeasureOverride
            // is what gets arranged and returned.
            double min = Math.Min(finalSize.Height, finalSize.Width);
            Size newFinalSize = new Size(min, min);
            finalSize = newFinalSize;
            base.ArrangeOverride(this._measuredSize);
            return this._measuredSize;
        }

        #endregion // ArrangeOverride

        #region MeasureOverride

        /// <summary>
        /// Called to remeasure a control.
        /// </summary>
        /// <param name="availableSize">The maximum size that the method can return.</param>
        /// <returns>The size of the control, up to the maximum specified by <paramref name="availableSize"/>.</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            // With no limit in either direction the gauge falls back to 250 by 250; otherwise it
            // takes the smaller side, e.g. 300 by 200 available gives 200 by 200.
            if (double.IsInfinity(availableSize.Width) && double.IsInfinity(availableSize.Height))
            {
                availableSize.Width = availableSize.Height = 250.0;
            }
            else
            {
                availableSize.Width = availableSize.Height = Math.Min(availableSize.Height, availableSize.Width);
            }

            // RootElement is null before the template is applied or when the template lacks it.
            if (this.RootElement != null)
            {
                foreach (UIElement child in this.RootElement.Children)
                {
                    // Each child is invalidated before measuring so it measures again at the new
                    // square size instead of keeping an earlier result.
                    child.InvalidateMeasure();
                    child.Measure(availableSize);
                }
            }

            base.MeasureOverride(availableSize);
            // Kept so ArrangeOverride can return the same square size.
            this._measuredSize = availableSize;
            return availableSize;
        }

        #endregion // MeasureOverride

        #region OnCreateAutomationPeer

        /// <summary>
        /// When implemented in a derived class, returns class-specific <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> subclass to 
        /// associate with the <see cref="XamRadialGauge"/>. Implements <see cref="System.Windows.Automation.Peers.AutomationPeer"/>.
        /// </summary>
        /// <returns>The class-specific subclass of <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/>.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new Infragistics.Controls.Charts.AutomationPeers.GaugeAutomationPeer(this);
        }

        #endregion // OnCreateAutomationPeer

        #region RootElement

        private Grid RootElement
        {
            get;
            set;
        }

        #endregion // RootElement

        #region ArrangeElements

        /// <summary>
        /// Adds each scale that has no parent to the root and draws every scale; does nothing until
        /// both the template root and Scales are present.
        /// </summary>
        internal void ArrangeElements()
        {
            if (this.RootElement == null)
            {
                return;
            }

            if (this.Scales == null)
            {
                return;
            }

            foreach (RadialGaugeScale scale in this.Scales)
            {
                if (scale.Parent == null)
                {
                    // The AddingToParent flag is set only while the scale is being added to the
                    // root and cleared straight after.
                    scale.AddingToParent = true;
                    this.RootElement.Children.Add(scale);
                    scale.AddingToParent = false;
                }

                scale.Draw(this.RootElement);
            }
        }

        #endregion // ArrangeElements

        /// <summary>
        /// Registers a set of resources under the given name.
        /// </summary>
        /// <param name="name">Name to associate these resources with.</param>
        /// <param name="assembly">Assembly containing the resources.</param>
        public static void RegisterResources(string name, Assembly assembly)
        {
            SR.AddResource(name, assembly);
        }

        /// <summary>
        /// Unregisters the set of resources registered under the given name.
        /// </summary>
        /// <param name="name">Name of the resources to remove.</param>
        public static void UnregisterResources(string name)
        {
            SR.RemoveResource(name);
        }

        #region ForegroundProxy 

        /// <summary>
        /// Internal target of the Foreground binding made in the constructor; it exists only so its
        /// change callback can run.
        /// </summary>
        internal Brush ForegroundProxy
        {
            get { return (Brush)GetValue(ForegroundProxyProperty); }
            set { SetValue(ForegroundProxyProperty, value); }
        }

        internal static readonly DependencyProperty ForegroundProxyProperty =
            DependencyProperty.Register("ForegroundProxy",
            typeof(Brush), typeof(XamRadialGauge),
            new PropertyMetadata(new SolidColorBrush(Colors.Black), ForegroundPropertyChanged));

        /// <summary>
        /// Re-measures each scale and each of its label groups so they pick up the new foreground
        /// brush.
        /// </summary>
        static void ForegroundPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var gauge = sender as XamRadialGauge;

            if(gauge != null)
            {
                // update the scales
                foreach(RadialGaugeScale scale in gauge.Scales)
                {
                    scale.InvalidateMeasure();

                    // update the labelgroups
                    foreach (RadialGaugeLabelGroup labelGroup in scale.LabelGroups)
                    {
                        labelGroup.InvalidateMeasure();
                    }                    
                }
            }
        }

        #endregion // ForegroundProxy 

        #endregion // Public

        #endregion // Methods
    }
}
