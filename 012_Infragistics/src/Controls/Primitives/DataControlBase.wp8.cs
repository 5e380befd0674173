/*
 * Base for list-like controls: it forwards an ItemsSource to a DataHelper, which builds items
 * through CreateNewItem, and lays them out in a DataControlPanel taken from the control template.
 * A FlatItemsCollection rooted at the same helper supplies the item count that ScrollHelper asks
 * for. ScrollHelper also calls back for the first item height, layout invalidation and touch
 * scroll mode. The ItemsSource is handed to the helper only once the control has loaded; before
 * that it waits in the dependency property. A flag set on unload makes the next load with the same
 * source keep its scroll position. Explicit interface members forward to protected virtual hooks
 * that subclasses override.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Infragistics.Collections;
using Infragistics.Controls.Primitives;

namespace Infragistics.Controls.Primitives
{
    /// <summary>
    /// Both interfaces are implemented explicitly and each member only calls a protected virtual
    /// one, so subclasses change behaviour by overriding those virtuals, not the interface members.
    /// </summary>
    public abstract class DataControlBase<T> : Control, ISupportScrollHelper, IDataControl<T> where T : DataItem
    {
        #region Private Fields

        /// <summary>
        /// Created once in the constructor through the virtual CreateDataControlHelper; it holds
        /// the source actually in use, which can differ from the ItemsSource dependency property
        /// before load.
        /// </summary>
        private DataHelper<T> _dataHelper;
        /// <summary>
        /// Rooted at _dataHelper; its Count is what GetTotalItemCount reports to ScrollHelper.
        /// </summary>
        private FlatItemsCollection<T> _flatItems;
        /// <summary>
        /// Template part named "Panel"; null until OnApplyTemplate finds a
        /// DataControlPanel&lt;T&gt;, and InvalidateScrollPanel does nothing while it is null.
        /// </summary>
        private DataControlPanel<T> _panel;
        private ScrollHelper _scrollHelper;
        /// <summary>
        /// Filled lazily by the RenderAdorners getter; the constructor reads that getter, so
        /// OnApplyTemplate can loop over the list without a null check.
        /// </summary>
        private List<DataControlRenderAdorner<T>> _adorners;

        /// <summary>
        /// Set by OnUnloaded and cleared by every ApplyItemSource; it only matters when the next
        /// apply keeps the same source.
        /// </summary>
        private bool _preserveScrollPositionAfterUnload;

        #endregion // Private Fields	
            
        #region Constructors

        /// <summary>
        /// CreateDataControlHelper and RegisterRenderAdorners are virtual and called here, so
        /// subclass overrides run before the subclass constructor body and must not rely on fields
        /// it sets.
        /// </summary>
        public DataControlBase()
        {
            this.Loaded += new RoutedEventHandler(DataControlBase_Loaded);
            this.Unloaded += new RoutedEventHandler(DataControlBase_Unloaded);
			
            _dataHelper = this.CreateDataControlHelper();
            _dataHelper.DataManagerCreated += new EventHandler<EventArgs>(DataHelper_DataManagerCreated);
            // The helper must exist first because the flat collection is rooted at it.
            _flatItems = new FlatItemsCollection<T>() { RootDataHelper = _dataHelper };
            _scrollHelper = new ScrollHelper(this, this);

            // Reading RenderAdorners here creates the list, so it is never null afterward.
            this.RegisterRenderAdorners(this.RenderAdorners);
        }
        #endregion // Constructors	
            
        #region Public Properties

        #region ItemsSource

        
        /// <summary>
        /// The getter reads the helper, not the dependency property, so a value set before Loaded
        /// is not returned until OnLoaded applies it.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return this._dataHelper.ItemsSource; }
            set { this.SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>
        /// Before load the new value is only stored; OnLoaded later reads it from the property and
        /// applies it.
        /// </summary>
        private static void ItemsSourceChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DataControlBase<T> dataControl = (DataControlBase<T>)obj;

            if (dataControl.IsLoaded)
            {
                dataControl.ApplyItemSource((IEnumerable)e.NewValue);
            }
        }
        
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(DataControlBase<T>), new PropertyMetadata(new PropertyChangedCallback(DataControlBase<T>.ItemsSourceChanged)));
        

        #endregion //ItemsSource

        #region ItemsTemplate

        
        
        public DataTemplate ItemsTemplate
        {
            get { return (DataTemplate)this.GetValue(ItemsTemplateProperty); }
            set { this.SetValue(ItemsTemplateProperty, value); }
        }
        /// <summary>
        /// Any template change fully resets cached scroll info, visible rows and scroll position,
        /// because existing item elements were built from the old template.
        /// </summary>
        private static void ItemsTemplateChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DataControlBase<T> dataControl = (DataControlBase<T>)obj;
            dataControl.InvalidateScrollPanel(true, true, true);
        }
        
        public static readonly DependencyProperty ItemsTemplateProperty = DependencyProperty.Register("ItemsTemplate", typeof(DataTemplate), typeof(DataControlBase<T>), new PropertyMetadata(new PropertyChangedCallback(DataControlBase<T>.ItemsTemplateChanged)));
        #endregion // ItemsTemplate

        #region DisplayMemberPath

        
        public string DisplayMemberPath
        {
            get { return (string)this.GetValue(DisplayMemberPathProperty); }
            set { this.SetValue(DisplayMemberPathProperty, value); }
        }
        /// <summary>
        /// Handled like a template change: a full reset including scroll position.
        /// </summary>
        private static void DisplayMemberPathChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            DataControlBase<T> d = (DataControlBase<T>)obj;          
            d.InvalidateScrollPanel(true, true, true);
        }
        
        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(DataControlBase<T>), new PropertyMetadata(new PropertyChangedCallback(DataControlBase<T>.DisplayMemberPathChanged)));

        #endregion // DisplayMemberPath

        #region Items - Read-Only
 
        /// <summary>
        /// Reads through the helper's Records, so it reflects whatever source the helper holds, not
        /// the unapplied dependency property value.
        /// </summary>
        public DataItemsCollection<T> Items
        {
            get { return this._dataHelper.Records.ActualCollection; }
        }
        #endregion // Items - Read-Only
				
        #endregion //Public Properties

        #region Internal Properties

        #region ScrollHelper
        internal ScrollHelper ScrollHelper
        {
            get { return this._scrollHelper; }
        }
        #endregion // ScrollHelper

        #endregion //Internal Properties
					
        #region Protected/Private Properties

        #region IsLoaded
        /// <summary>
        /// Set at the end of OnLoaded, after the source is applied; OnUnloaded leaves it true, so
        /// ItemsSource changes after the first load apply at once.
        /// </summary>
        protected bool IsLoaded { get; private set; }
        #endregion // IsLoaded

        #region DataHelper

        protected internal DataHelper<T> DataHelper
        {
            get { return this._dataHelper; }
        }

        #endregion // DataHelper

        #region FlattenedItems

        protected internal FlatItemsCollection<T> FlattenedItems
        {
            get { return this._flatItems; }
        }

        #endregion // FlattenedItems

        #region VerticalScrollBar
        /// <summary>
        /// Set from the "VerticalScrollBar" template part; null when the template has none of type
        /// ScrollBar.
        /// </summary>
        protected internal ScrollBar VerticalScrollBar { get; set; }
        #endregion // VerticalScrollBar

        #region RenderAdorners

        protected internal List<DataControlRenderAdorner<T>> RenderAdorners
        {
            get
            {
                if (this._adorners == null)
                {
                    this._adorners = new List<DataControlRenderAdorner<T>>();
                }

                return this._adorners;
            }
        }

        #endregion // RenderAdorners

        #endregion // Protected/Private Properties
	    
        #region Methods

        #region Protected/Internal Methods

        #region CreateNewItem
        protected abstract T CreateNewItem(object data, int index, bool isGroupBy);
        #endregion // CreateNewItem

        #region OnLoaded
        /// <summary>
        /// Reads the dependency property directly because the ItemsSource getter returns the
        /// helper's value. A null source is not applied, so the flag from an earlier unload stays
        /// set.
        /// </summary>
        protected virtual void OnLoaded()
        {
            var itemSource = (IEnumerable)this.GetValue(ItemsSourceProperty);
            if (itemSource != null)
            {
                this.ApplyItemSource(itemSource);
            }

            this.IsLoaded = true;
        }
        #endregion // OnLoaded
        #region OnUnloaded
        /// <summary>
        /// Marks that the next ApplyItemSource with an unchanged source should keep the scroll
        /// position.
        /// </summary>
        protected virtual void OnUnloaded()
        {
            this._preserveScrollPositionAfterUnload = true;
        }
        #endregion // OnUnloaded
        #region ApplyItemSource
        /// <summary>
        /// First load with source S: the helper holds null, S is assigned, the flag becomes false
        /// and InvalidateScrollPanel(true, true, true) resets the scroll. Unload, then reload with
        /// S: the flag is true and the source is equal, so it stays true and
        /// InvalidateScrollPanel(true, false, true) keeps the scroll position. A new source always
        /// resets it.
        /// </summary>
        protected virtual void ApplyItemSource(IEnumerable itemSource)
        {
            if (this._dataHelper.ItemsSource != itemSource)
            {
                this._dataHelper.ItemsSource = itemSource;
                this._preserveScrollPositionAfterUnload = false;
            }

            this.InvalidateScrollPanel(true, !this._preserveScrollPositionAfterUnload, true);
            // Cleared so that only the first apply after an unload can keep the scroll position.
            this._preserveScrollPositionAfterUnload = false;
        }
        #endregion // ApplyItemSource

        #region CreateDataControlHelper
        /// <summary>
        /// Override to supply a helper subclass; it runs from the base constructor and receives
        /// default(T) as its second argument.
        /// </summary>
        protected virtual DataHelper<T> CreateDataControlHelper()
        {
            return new DataHelper<T>(this, default(T));
        }
        #endregion // CreateDataControlHelper	

        #region ReInitializeItem
        /// <summary>
        /// No-op by default; reached through IDataControl&lt;T&gt;.ReInitializeItem when the helper
        /// reuses an item for new data, index or group-by state.
        /// </summary>
        protected virtual void ReInitializeItem(T item, int index, bool isGroupBy)
        {
        } 
        #endregion // ReInitializeItem

        #region InvalidateScrollPanel
        /// <summary>
        /// Keeps the scroll position and visible rows and resets cached info only when reset is
        /// true.
        /// </summary>
        protected internal void InvalidateScrollPanel(bool reset)
        {
            this.InvalidateScrollPanel(reset, false, false);
        }
        /// <summary>
        /// The second argument maps to resetVisibleRows; this overload never resets the scroll
        /// position.
        /// </summary>
        protected internal void InvalidateScrollPanel(bool reset, bool resetVisibleRows)
        {
            this.InvalidateScrollPanel(reset, false, resetVisibleRows);
        }
        /// <summary>
        /// Measure is invalidated first, then cached scroll info and scroll position are reset.
        /// Without a panel, for example before the template is applied, none of this happens.
        /// </summary>
        protected internal void InvalidateScrollPanel(bool reset, bool resetScrollPosition, bool resetVisibleRows)
        {
            if (this._panel != null)
            {
                this._panel.InvalidateMeasure();

                if (reset)
                {
                    this._panel.ResetCachedScrollInfo(resetVisibleRows);
                }

				if (resetScrollPosition)
				{
					this.ScrollHelper.ResetScrollPosition();
				}
            }
        }
        #endregion // InvalidateScrollPanel

        #region OnDataManagerCreated
        /// <summary>
        /// Called when the helper raises DataManagerCreated; no-op by default.
        /// </summary>
        protected virtual void OnDataManagerCreated()
        {
        }
        #endregion // OnDataManagerCreated

        #region RegisterRenderAdorners
        /// <summary>
        /// Called once from the constructor with the lazily created list; adorners added here are
        /// bound to the panel in OnApplyTemplate.
        /// </summary>
        protected virtual void RegisterRenderAdorners(List<DataControlRenderAdorner<T>> adorners)
        {
        }
        #endregion // RegisterRenderAdorners
        #endregion // Protected/Internal Methods

        #region Event Handlers
        #region DataControlBase_Loaded

        private void DataControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            this.OnLoaded();
        }
        #endregion // DataControlBase_Loaded
        #region DataControlBase_Unloaded
        private void DataControlBase_Unloaded(object sender, RoutedEventArgs e)
        {
            this.OnUnloaded();
        }
        #endregion // DataControlBase_Unloaded
        #region DataHelper_DataManagerCreated
        private void DataHelper_DataManagerCreated(object sender, EventArgs e)
        {
            this.OnDataManagerCreated();
        }
        #endregion // DataHelper_DataManagerCreated
        #endregion // Event Handlers

        #region Template Methods

        #region OnApplyTemplate
        /// <summary>
        /// On re-templating, the old panel is detached first: its children are cleared, its owner
        /// is reset and every adorner is unregistered from it. Then the new panel is looked up. If
        /// the new template has no "Panel", adorners stay unregistered and scroll invalidation does
        /// nothing.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (this._panel != null)
            {
                this._panel.Children.Clear();
                this._panel.Owner = null;

                foreach (var d in this._adorners)
                {
                    d.UnregisterItemsPanel();
                }
            }

            this._panel = this.GetTemplateChild("Panel") as DataControlPanel<T>;

            if (this._panel != null)
            {
                this._panel.Owner = this;

                foreach (var d in this._adorners)
                {
                    d.RegisterItemsPanel(this._panel);
                }
            }

            this.VerticalScrollBar = this.GetTemplateChild("VerticalScrollBar") as ScrollBar;
        }
        #endregion // OnApplyTemplate

        #region OnItemsSourceChanged
        /// <summary>
        /// This hook and those below are reached only through the explicit IDataControl&lt;T&gt;
        /// members that the helper calls; all are no-ops here.
        /// </summary>
        protected virtual void OnItemsSourceChanged()
        {
        }
        #endregion // OnItemsSourceChanged
        #region IDataControl<T>.OnItemsSourceChanged
        void IDataControl<T>.OnItemsSourceChanged()
        {
            this.OnItemsSourceChanged();
        }
        #endregion // IDataControl<T>.OnItemsSourceChanged

        #region OnItemsSourceAssigned
        protected virtual void OnItemsSourceAssigned()
        {
        }
        #endregion // OnItemsSourceAssigned
        #region IDataControl<T>.OnItemsSourceAssigned
        void IDataControl<T>.OnItemsSourceAssigned()
        {
            this.OnItemsSourceAssigned();
        }
        #endregion // IDataControl<T>.OnItemsSourceAssigned

        #region OnCollectionChanged
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
        }
        #endregion // OnCollectionChanged
        #region IDataControl<T>.OnCollectionChanged
       void IDataControl<T>.OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            this.OnCollectionChanged(e);
        }
        #endregion // IDataControl<T>.OnCollectionChanged

        #region OnItemPropertyChanged
        protected virtual void OnItemPropertyChanged(T item, string propertyName)
        {
        }
       #endregion // OnItemPropertyChanged
        #region IDataControl<T>.OnItemPropertyChanged

       void IDataControl<T>.OnItemPropertyChanged(T item, string propertyName)
        {
            this.OnItemPropertyChanged(item, propertyName);
        }
        #endregion // IDataControl<T>.OnItemPropertyChanged

        #region NewObjectRequested
        protected virtual void NewObjectRequested(HandleableObjectGenerationEventArgs e)
        {
        }
        #endregion // NewObjectRequested
        #region IDataControl<T>.NewObjectRequested
        void IDataControl<T>.NewObjectRequested(HandleableObjectGenerationEventArgs e)
        {
            this.NewObjectRequested(e);
        }
        #endregion // IDataControl<T>.NewObjectRequested

        #region DataItemsInvalidated
        protected virtual void DataItemsInvalidated(bool unregister)
        {
        }
        #endregion // DataItemsInvalidated
        #region IDataControl<T>.DataItemsInvalidated
        /// <summary>
        /// The parameter is passed through unchanged to DataItemsInvalidated.
        /// </summary>
        void IDataControl<T>.DataItemsInvalidated(bool unregiseter)
        {
            this.DataItemsInvalidated(unregiseter);
        }
       #endregion // IDataControl<T>.DataItemsInvalidated
       
        #region HookupPropertyChangedForEveryItem
        /// <summary>
        /// False by default; a subclass returns true to have the helper listen to property changes
        /// on every item, which then reach OnItemPropertyChanged.
        /// </summary>
        protected virtual bool HookupPropertyChangedForEveryItem { get{ return false;} }
        #endregion // HookupPropertyChangedForEveryItem
        #region IDataControl<T>.HookupPropertyChangedForEveryItem
       bool IDataControl<T>.HookupPropertyChangedForEveryItem { get { return this.HookupPropertyChangedForEveryItem; } }
       #endregion // IDataControl<T>.HookupPropertyChangedForEveryItem
        #region InitializeData
        /// <summary>
        /// No-op by default; receives the item type and its fields from the helper.
        /// </summary>
        protected virtual void InitializeData(Type objectType, IEnumerable<DataField> fields)
        {
        }
        #endregion // InitializeData
        #region IDataControl<T>.InitializeData
        void IDataControl<T>.InitializeData(Type objectType, IEnumerable<DataField> fields)
        {
            this.InitializeData(objectType, fields);
        }
       #endregion // IDataControl<T>.InitializeData

        #region ReInitializeItem
        void IDataControl<T>.ReInitializeItem(T item, int index, bool isGroupBy)
        {
            this.ReInitializeItem(item, index, isGroupBy);
        }
        #endregion // IDataControl<T>.ReInitializeItem

        #region IDataControl<T>.CreateNewItem
        /// <summary>
        /// Routes item creation to the abstract CreateNewItem, so every concrete control decides
        /// how a data object becomes a T.
        /// </summary>
        T IDataControl<T>.CreateNewItem(object data, int index, bool isGroupBy)
        {
            return this.CreateNewItem(data, index, isGroupBy);
        }
        #endregion // IDataControl<T>.CreateNewItem

        #region GetFirstItemHeight
        /// <summary>
        /// Returns the desired height of the first visible item's element, or 0 when there is no
        /// panel or no visible item, e.g. before the first layout pass.
        /// </summary>
        protected virtual double GetFirstItemHeight()
        {
            if (this._panel != null && this._panel.VisibleItems.Count > 0)
            {
                T item = this._panel.VisibleItems[0];
                return item.AttachedElement.DesiredSize.Height;
            }

            return 0;
        }
        #endregion // GetFirstItemHeight
        #region ISupportScrollHelper.GetFirstItemHeight
        double ISupportScrollHelper.GetFirstItemHeight()
        {
            return this.GetFirstItemHeight();
        }
        #endregion // ISupportScrollHelper.GetFirstItemHeight

        #region InvalidateScrollLayout
        /// <summary>
        /// Passes reset = false, so only the panel's measure is invalidated; cached scroll info,
        /// visible rows and scroll position are kept.
        /// </summary>
        protected virtual void InvalidateScrollLayout()
        {
            this.InvalidateScrollPanel(false);
        }
        #endregion // InvalidateScrollLayout
        #region ISupportScrollHelper.InvalidateScrollLayout
        void ISupportScrollHelper.InvalidateScrollLayout()
        {
            this.InvalidateScrollLayout();
        }
        #endregion // ISupportScrollHelper.InvalidateScrollLayout

        #region GetTotalItemCount
        /// <summary>
        /// Counts flattened items from the root helper; override if scrolling should count
        /// something else.
        /// </summary>
        protected virtual int GetTotalItemCount()
        {
            return this.FlattenedItems.Count;
        }
        #endregion // GetTotalItemCount
        #region ISupportScrollHelper.GetTotalItemCount
        int ISupportScrollHelper.GetTotalItemCount()
        {
            return this.GetTotalItemCount();
        }
        #endregion // ISupportScrollHelper.GetTotalItemCount

        #region GetScrollModeFromPoint
        /// <summary>
        /// Vertical touch scrolling only when the DataControlPanel ancestor found for the element
        /// is this control's own panel; a different panel or none gives None. If the template has
        /// no panel and none is found, both are null and the result is Vertical.
        /// </summary>
        internal virtual TouchScrollMode GetScrollModeFromPoint(Point point, UIElement elementDirectlyOver)
        {
            var panel = PresentationUtilities.GetVisualAncestor<DataControlPanel<T>>(elementDirectlyOver, null, this);

            if (panel == this._panel)
                return TouchScrollMode.Vertical;

            return TouchScrollMode.None;
        }
        #endregion // GetScrollModeFromPoint
        #region ISupportScrollHelper.GetScrollModeFromPoint
        TouchScrollMode ISupportScrollHelper.GetScrollModeFromPoint(Point point, UIElement elementDirectlyOver)
        {
            return this.GetScrollModeFromPoint(point, elementDirectlyOver);
        }
        #endregion // ISupportScrollHelper.GetScrollModeFromPoint

        #endregion // Template Methods

        #endregion // Methods	

    }
}
