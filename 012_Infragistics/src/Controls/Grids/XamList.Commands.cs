using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using Infragistics.Controls.Grids.Primitives;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// The part of the <see cref="XamList"/> that its commands act on: drill-down and back, the filter and search
    /// states, the sort and scope presets, and groups. The rows shown are those of ItemsSource that pass the
    /// applied filter and the search, ordered by group and then by the selected sort preset.
    /// </summary>
    public partial class XamList
    {
        #region Private Fields

        private readonly Stack<Tuple<IEnumerable, ItemsSourceInfo, FilterPreset, bool>> _drillDownStack = new Stack<Tuple<IEnumerable, ItemsSourceInfo, FilterPreset, bool>>();
        private FilterPreset _filterPreset;
        private bool _isFiltered;
        private bool _isSearching;

        #endregion // Private Fields

        #region Properties

        /// <summary>
        /// Identifies the <see cref="CurrentSearchText"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CurrentSearchTextProperty = DependencyProperty.Register("CurrentSearchText", typeof(string), typeof(XamList), new PropertyMetadata(new PropertyChangedCallback(ViewChanged)));

        /// <summary>
        /// Gets/sets the text searched for while searching: the rows shown are those whose scope field
        /// (the <see cref="SelectedScopePreset"/>'s, else the DisplayMemberPath) holds it, ignoring case.
        /// </summary>
        public string CurrentSearchText
        {
            get { return (string)this.GetValue(CurrentSearchTextProperty); }
            set { this.SetValue(CurrentSearchTextProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="SelectedSortPreset"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedSortPresetProperty = DependencyProperty.Register("SelectedSortPreset", typeof(SortPreset), typeof(XamList), new PropertyMetadata(new PropertyChangedCallback(ViewChanged)));

        /// <summary>
        /// Gets/sets the <see cref="SortPreset"/> that orders the rows.
        /// </summary>
        public SortPreset SelectedSortPreset
        {
            get { return (SortPreset)this.GetValue(SelectedSortPresetProperty); }
            set { this.SetValue(SelectedSortPresetProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="SelectedScopePreset"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedScopePresetProperty = DependencyProperty.Register("SelectedScopePreset", typeof(ScopePreset), typeof(XamList), new PropertyMetadata(new PropertyChangedCallback(ViewChanged)));

        /// <summary>
        /// Gets/sets the <see cref="ScopePreset"/> whose field the search looks in.
        /// </summary>
        public ScopePreset SelectedScopePreset
        {
            get { return (ScopePreset)this.GetValue(SelectedScopePresetProperty); }
            set { this.SetValue(SelectedScopePresetProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="Grouping"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty GroupingProperty = DependencyProperty.Register("Grouping", typeof(Grouping), typeof(XamList), new PropertyMetadata(new PropertyChangedCallback(ViewChanged)));

        /// <summary>
        /// Gets/sets the <see cref="Grouping"/> that puts the rows into groups.
        /// </summary>
        public Grouping Grouping
        {
            get { return (Grouping)this.GetValue(GroupingProperty); }
            set { this.SetValue(GroupingProperty, value); }
        }

        #endregion // Properties

        #region Public Methods

        /// <summary>
        /// Applies the preset: only the rows that pass it are shown, and the list is in its Filtered state.
        /// A null preset shows all rows.
        /// </summary>
        public void Filter(FilterPreset preset)
        {
            this._filterPreset = preset;
            this.SetFilterState(preset != null);
        }

        /// <summary>
        /// Toggles the list between its Filtered state, where the applied filter preset holds, and its
        /// Unfiltered state.
        /// </summary>
        public void ToggleFilterState()
        {
            this.SetFilterState(!this._isFiltered);
        }

        /// <summary>
        /// Toggles the list between its Searching state, where <see cref="CurrentSearchText"/> holds, and its
        /// Idle state.
        /// </summary>
        public void ToggleSearchState()
        {
            this._isSearching = !this._isSearching;
            VisualStateManager.GoToState(this, this._isSearching ? "Searching" : "Idle", true);
            this.RefreshItems();
        }

        /// <summary>
        /// Clears <see cref="CurrentSearchText"/>, so the search no longer hides rows.
        /// </summary>
        public void ClearSearch()
        {
            this.CurrentSearchText = null;
        }

        /// <summary>
        /// Returns whether a drill-down can be gone back from.
        /// </summary>
        public bool CanGoBack()
        {
            return this._drillDownStack.Count > 0;
        }

        /// <summary>
        /// Shows again the items that were shown before the last drill-down, with the filter they had.
        /// </summary>
        public void GoBack()
        {
            if (this.CanGoBack())
            {
                Tuple<IEnumerable, ItemsSourceInfo, FilterPreset, bool> previous = this._drillDownStack.Pop();
                this.ItemsSourceInfo = previous.Item2;
                this._filterPreset = previous.Item3;
                this._isFiltered = previous.Item4;
                this.ItemsSource = previous.Item1;
            }
        }

        /// <summary>
        /// Returns whether a row of the group is shown.
        /// </summary>
        public bool CanJumpToGroup(string groupName)
        {
            return this.IndexOfGroup(groupName) >= 0;
        }

        /// <summary>
        /// Scrolls the first row of the group to the top.
        /// </summary>
        public void JumpToGroup(string groupName)
        {
            ListItemsPanel panel = this.GetTemplateChild("Panel") as ListItemsPanel;
            if (panel != null)
                panel.ScrollToIndex(this.IndexOfGroup(groupName));
        }

        /// <summary>
        /// Shows, in place of the items, the value at <paramref name="targetPath"/> of the item's data: its items
        /// when it is a collection, else that value alone in detail.
        /// </summary>
        public void DrillDownTo(IBindableItem item, string targetPath, DrillDownSettings settings)
        {
            this.DrillDown(GetFieldValue(((DataItem)item).Data, targetPath), true);
        }

        /// <summary>
        /// Shows, in place of the items, the item's child collection (its first property holding a collection),
        /// or the item alone in detail when it has none. With <paramref name="animate"/> the new rows slide in.
        /// </summary>
        public void DrillDownTo(IBindableItem item, bool animate)
        {
            object data = ((DataItem)item).Data;
            object children = data == null ? null : data.GetType().GetProperties()
                .Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => p.GetValue(data, null))
                .FirstOrDefault(v => v is IEnumerable && !(v is string));
            this.DrillDown(children ?? data, animate);
        }

        #endregion // Public Methods

        #region Overrides

        /// <summary>
        /// The data manager takes as its records the rows that pass the filter and the search, in the order
        /// of the groups and the sort preset.
        /// </summary>
        protected override void OnDataManagerCreated()
        {
            this.RefreshItems();
        }

        #endregion // Overrides

        #region Private Methods

        private void SetFilterState(bool filtered)
        {
            this._isFiltered = filtered;
            VisualStateManager.GoToState(this, filtered ? "Filtered" : "Unfiltered", true);
            this.RefreshItems();
        }

        private static void ViewChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((XamList)obj).RefreshItems();
        }

        private void RefreshItems()
        {
            DataManagerBase manager = this.DataHelper.DataManager;
            if (manager != null)
                manager.ApplyView(this.CreateView);
            // The new view shows its rows from the top, as a new ItemsSource does.
            this.InvalidateScrollPanel(true, true, true);
        }

        private void DrillDown(object target, bool animate)
        {
            IEnumerable items = target is string ? null : target as IEnumerable;
            this._drillDownStack.Push(Tuple.Create((IEnumerable)this.GetValue(ItemsSourceProperty), this.ItemsSourceInfo, this._filterPreset, this._isFiltered));
            this.ItemsSourceInfo = new ItemsSourceInfo { LayoutMode = items != null ? LayoutMode.List : LayoutMode.Detail };
            // The new level starts unfiltered.
            this._filterPreset = null;
            this._isFiltered = false;
            this.ItemsSource = items ?? new object[] { target };

            ListItemsPanel panel = this.GetTemplateChild("Panel") as ListItemsPanel;
            if (animate && panel != null)
                panel.NavigateBack();
        }

        private int IndexOfGroup(string groupName)
        {
            DataManagerBase manager = this.DataHelper.DataManager;
            for (int index = 0; this.Grouping != null && manager != null && index < manager.RecordCount; index++)
            {
                if (this.Grouping.GetGroupName(manager.GetRecord(index)) == groupName)
                    return index;
            }
            return -1;
        }

        private IEnumerable CreateView(IEnumerable source)
        {
            FilterPreset filterPreset = this._isFiltered ? this._filterPreset : null;
            string searchText = this._isSearching ? this.CurrentSearchText : null;
            SortPreset sortPreset = this.SelectedSortPreset;
            Grouping grouping = this.Grouping;
            if (source == null || (filterPreset == null && string.IsNullOrEmpty(searchText) && sortPreset == null && grouping == null))
                return source;

            IEnumerable<object> items = source.Cast<object>().ToList();
            object first = items.FirstOrDefault(item => item != null);
            Type itemType = first == null ? null : first.GetType();

            if (filterPreset != null)
                items = items.Where(CreateFilter(filterPreset, itemType));

            if (!string.IsNullOrEmpty(searchText))
            {
                string field = this.SelectedScopePreset != null ? this.SelectedScopePreset.Field : this.DisplayMemberPath;
                items = items.Where(item =>
                {
                    object value = GetFieldValue(item, field);
                    return value != null && value.ToString().IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0;
                });
            }

            if (sortPreset != null)
                items = items.OrderBy(item => GetFieldValue(item, sortPreset.Field), CreateComparer(sortPreset, itemType));

            // The sort is stable, so rows keep the preset's order within their group.
            if (grouping != null)
                items = items.OrderBy(item => grouping.GetGroupName(item), StringComparer.Ordinal);

            return items.ToList();
        }

        private static Func<object, bool> CreateFilter(FilterPreset preset, Type itemType)
        {
            if (preset.CustomFilter != null)
                return item => preset.CustomFilter.Filter(item, preset.Value);

            // A field the items do not have filters nothing out.
            PropertyInfo property = itemType == null || preset.Field == null ? null : itemType.GetProperty(preset.Field);
            if (property == null)
                return item => true;

            FilterContext context = FilterContext.CreateGenericFilter(new CachedTypedInfo { CachedType = itemType }, property.PropertyType, false, property.PropertyType == typeof(DateTime));
            Delegate filter = ((LambdaExpression)context.CreateExpression(preset.Field, preset.Operator, preset.Value)).Compile();
            return item => (bool)filter.DynamicInvoke(item);
        }

        private static IComparer<object> CreateComparer(SortPreset preset, Type itemType)
        {
            PropertyInfo property = itemType == null || preset.Field == null ? null : itemType.GetProperty(preset.Field);
            Type fieldType = property != null ? property.PropertyType : itemType;

            // An enum field without a comparer of its own is ordered by the values of its members.
            object comparer = preset.Comparer;
            if (comparer == null && fieldType != null && fieldType.IsEnum)
                comparer = DefaultEnumComparerFactory.CreateDefaultEnumComparer(fieldType);

            if (comparer == null)
            {
                IComparer defaultComparer = fieldType == typeof(string) ? (preset.IsCaseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase) : (IComparer)Comparer<object>.Default;
                return Comparer<object>.Create(defaultComparer.Compare);
            }

            MethodInfo compare = comparer.GetType().GetInterfaces()
                .First(i => i == typeof(IComparer) || (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IComparer<>)))
                .GetMethod("Compare");
            return Comparer<object>.Create((x, y) => (int)compare.Invoke(comparer, new object[] { x, y }));
        }

        /// <summary>
        /// Returns the value at the dotted property path from the item (the item itself for no path), or null
        /// where a property along the path is missing.
        /// </summary>
        internal static object GetFieldValue(object item, string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                foreach (string name in path.Split('.'))
                {
                    PropertyInfo property = item == null ? null : item.GetType().GetProperty(name);
                    item = property == null ? null : property.GetValue(item, null);
                }
            }
            return item;
        }

        #endregion // Private Methods
    }
}
