using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Infragistics.Controls.Primitives;

namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Two item rows are stacked: a plain row and a row of bound copies whose clip rectangle
    /// reveals the filled portion for the current rating.
    /// </summary>
    [TemplatePart(Name = ItemsControlName, Type = typeof(ItemsControl))]
    [TemplatePart(Name = SelectedItemsControlName, Type = typeof(ItemsControl))]
    [TemplatePart(Name = StackPanelName, Type = typeof(StackPanel))]
    [TemplatePart(Name = SelectedStackPanelName, Type = typeof(StackPanel))]
    [TemplatePart(Name = ClipperName, Type = typeof(RectangleGeometry))]
    [ContentProperty("RatingItems")]
    public class XamRating : Control, IProvidePropertyPersistenceSettings
    {
        #region Members

        // const TemplatePart Names
        private const string ItemsControlName = "ItemsControl";
        private const string SelectedItemsControlName = "SelectedItemsControl";
        private const string StackPanelName = "StackPanel";
        private const string SelectedStackPanelName = "SelectedStackPanel";
        private const string ClipperName = "Clipper";

        // Class members
        private ItemsControl _itemsControl;
        private ItemsControl _selectedItemsControl;
        private StackPanel _stackPanel;
        private StackPanel _selectedStackPanel;
        private RectangleGeometry _clipper;
        /// <summary>
        /// UpdateUi needs all three flags set, because the stack panels and the clip geometry are
        /// only found after each items control has finished its first layout.
        /// </summary>
        private bool _isTemplateApplied;
        private bool _isItemsControlLayoutUpdated;
        private bool _isSelectedItemsControlLayoutUpdated;
        /// <summary>
        /// The selected copies are switched to their Selected state only once, on the first
        /// UpdateUi that can run.
        /// </summary>
        private bool _isFirstUpdateUi = true;
        /// <summary>
        /// A vote is cast only when press and release happen on the same item, so dragging off an
        /// item cancels the tap.
        /// </summary>
        private object _lastMouseLeftButtonDownSender;

        // Dependency Property registrations
        public static readonly DependencyProperty RatingProperty =
            DependencyProperty.Register("Rating", typeof(double), typeof(XamRating), new PropertyMetadata(0.0, RatingPropertyChanged));
        public static readonly DependencyProperty RatingAverageProperty =
            DependencyProperty.Register("RatingAverage", typeof(double), typeof(XamRating), new PropertyMetadata(0.0));
        public static readonly DependencyProperty RatingCountProperty =
             DependencyProperty.Register("RatingCount", typeof(int), typeof(XamRating), new PropertyMetadata(0));
        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(SelectionMode), typeof(XamRating), new PropertyMetadata(SelectionMode.AllToSelection, SelectionModePropertyChanged));
        public static readonly DependencyProperty RatingDisplayPrecisionProperty =
             DependencyProperty.Register("RatingDisplayPrecision", typeof(RatingPrecision), typeof(XamRating), new PropertyMetadata(RatingPrecision.Half, RatingDisplayPrecisionPropertyChanged));
        public static readonly DependencyProperty RatingItemsProperty =
            DependencyProperty.Register("RatingItems", typeof(List<RatingItem>), typeof(XamRating), new PropertyMetadata((PropertyChangedCallback)null));
        public static readonly DependencyProperty RatingItemsTemplateProperty =
            DependencyProperty.Register("RatingItemsTemplate", typeof(ControlTemplate), typeof(XamRating), new PropertyMetadata((PropertyChangedCallback)null));
        public static readonly DependencyProperty RatingItemsCountProperty =
            DependencyProperty.Register("RatingItemsCount", typeof(int), typeof(XamRating), new PropertyMetadata(5));
        public static readonly DependencyProperty MinimumValueProperty =
            DependencyProperty.Register("MinimumValue", typeof(double), typeof(XamRating), new PropertyMetadata(0.0));
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(XamRating), new PropertyMetadata(Orientation.Horizontal, OrientationPropertyChanged));
        /// <summary>
        /// The default of 75 is the smallest cross-axis touch size an item is enlarged to.
        /// </summary>
        public static readonly DependencyProperty RatingItemMinimumTouchTargetSizeProperty =
            DependencyProperty.Register("RatingItemMinimumTouchTargetSize", typeof(double), typeof(XamRating), new PropertyMetadata(75.0, RatingItemMinimumTouchTargetSizePropertyChanged));
        #endregion //Members

        #region Constructor
        public XamRating()
        {
            DefaultStyleKey = typeof(XamRating);
            RatingItems = new List<RatingItem>();
            SelectedRatingItems = new ObservableCollection<RatingItem>();

            // Any failure while setting the watermark is swallowed so it can never stop the
            // control from being created.
            try
            {
                TrialHelper.SetWatermark(this);
            }
            catch
            {
            }
        }
        #endregion //Constructor

        #region Properties

        #region Public Properties

        #region Rating
        /// <summary>
        ///     This indicates the rating that has been selected.
        /// </summary>
        public double Rating
        {            
            get
            {
                return (double)GetValue(RatingProperty);
            }
            set
            {
                SetValue(RatingProperty, value);
            }
        }        

        /// <summary>
        ///     Handle the event that indicates when the rating property has changed.
        /// </summary>
        /// <param name="d">The instance of a <see cref="XamRating"/> that is being changed.</param>
        /// <param name="e">The event args for the changed event.</param>
        private static void RatingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var xamRating = (XamRating)d;
            xamRating.UpdateUi();
        }
        #endregion

        #region RatingAverage
        /// <summary>
        ///     This indicates the average value among all votes.
        /// </summary>
        public double RatingAverage
        {
            get
            {
                return (double)GetValue(RatingAverageProperty);
            }
            set
            {
                SetValue(RatingAverageProperty, value);
            }
        }
        #endregion

        #region RatingCount
        /// <summary>
        ///     This indicates how many times the <see cref="XamRating"/> control's value has ever been changed.
        /// </summary>
        public int RatingCount
        {
            get
            {
                return (int)GetValue(RatingCountProperty);
            }
            set
            {
                SetValue(RatingCountProperty, value);
            }
        }
        #endregion

        #region SelectionMode
        /// <summary>
        ///     This indicates the selection mode to use when a <see cref="Rating"/> value is selected.
        /// </summary>
        public SelectionMode SelectionMode
        {
            get
            {
                return (SelectionMode)GetValue(SelectionModeProperty);
            }
            set
            {
                SetValue(SelectionModeProperty, value);
            }
        }

        /// <summary>
        ///     Handle the event that indicates when the selection mode property has changed.
        /// </summary>
        /// <param name="d">The instance of a <see cref="XamRating"/> that is being changed.</param>
        /// <param name="e">The event args for the changed event.</param>
        private static void SelectionModePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var xamRating = (XamRating)d;
            xamRating.UpdateUi();
        }

        #endregion

        #region RatingDisplayPrecision
        /// <summary>
        ///     This indicates the level of precision to provide when displaying <see cref="Rating"/> values.
        /// </summary>
        public RatingPrecision RatingDisplayPrecision
        {
            get
            {
                return (RatingPrecision)GetValue(RatingDisplayPrecisionProperty);
            }
            set
            {
                SetValue(RatingDisplayPrecisionProperty, value);
            }
        }

        /// <summary>
        ///     Handle the event that indicates when the rating display precision property has changed.
        /// </summary>
        /// <param name="d">The instance of a <see cref="XamRating"/> that is being changed.</param>
        /// <param name="e">The event args for the changed event.</param>
        private static void RatingDisplayPrecisionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var xamRating = (XamRating)d;
            xamRating.UpdateUi();
        }

        #endregion

        #region RatingItems
        /// <summary>
        ///     This is a collection of rating items used to represent a visual display of the <see cref="Rating"/>.
        ///     This collection must contain one or more <see cref="RatingItem"/> objects. The values of each of those
        ///     objects will indicate the rating value that the item represents visually.
        /// </summary>
        public List<RatingItem> RatingItems
        {
            get
            {
                return (List<RatingItem>)GetValue(RatingItemsProperty);
            }
            set
            {
                SetValue(RatingItemsProperty, value);
            }
        }
        #endregion

        #region RatingItemsTemplate
        /// <summary>
        ///     Depedency property representing the template that will be used to render each of the rating items. This 
        ///     property is optional and only used when the rating items are scaffolded using the <see cref="RatingItemsCount"/>
        ///     property. If provided, the value will be set on the template property of each <see cref="RatingItem"/> added to 
        ///     the <see cref="RatingItems"/> property. If the value is explicity set on the <see cref="RatingItems"/> collection,
        ///     each <see cref="RatingItem"/> can have its own individual <see cref="Style"/> or <see cref="ControlTemplate"/>.
        /// </summary>
        public ControlTemplate RatingItemsTemplate
        {
            get
            {
                return (ControlTemplate)GetValue(RatingItemsTemplateProperty);
            }
            set
            {
                SetValue(RatingItemsTemplateProperty, value);
            }
        }
        #endregion

        #region RatingItemsCount
        /// <summary>
        ///     Dependency property representing the maximum rating value as it is represented
        ///     by the quantity of rating item elements. e.g. If the maximum rating value is 10 and you want to 
        ///     define 5 rating items that will encompass the range of 1 to 10, set the MinimumValue back to 1 and
        ///     RatingItemsCount to 5.
        /// </summary>
        public int RatingItemsCount
        {
            get
            {
                return (int)GetValue(RatingItemsCountProperty);
            }
            set
            {
                SetValue(RatingItemsCountProperty, value);
            }
        }
        #endregion

        #region MinimumValue
        /// <summary>
        ///     Dependency property representing the minimum rating value that the control can ever expect to have.
        /// </summary>
        public double MinimumValue
        {
            get
            {
                return (double)GetValue(MinimumValueProperty);
            }
            set
            {
                SetValue(MinimumValueProperty, value);
            }
        }
        #endregion

        #region Orientation
        /// <summary>
        ///     Dependency property representing the orientation of the rating items.
        /// </summary>
        public Orientation Orientation
        {
            get
            {
                return (Orientation)GetValue(OrientationProperty);
            }
            set
            {
                SetValue(OrientationProperty, value);
            }
        }

        /// <summary>
        ///     Handle the event that indicates when the orientation property has changed.
        /// </summary>
        /// <param name="d">The instance of a <see cref="XamRating"/> that is being changed.</param>
        /// <param name="e">The event args for the changed event.</param>
        private static void OrientationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var xamRating = (XamRating)d;
            xamRating.UpdateUi();
            // Both the fill and the touch targets depend on orientation, since the enlarged axis
            // swaps with it.
            xamRating.UpdateRatingItemsTouchTargetSize();
        }

        #endregion

        #region RatingItemMinimumTouchTargetSize
        /// <summary>
        ///     Dependency property to indicate the minimum touch target size when using none to some zoom effects.
        /// </summary>
        /// <remarks>If all rating items have a fixed width and height set to <see cref="double.NaN"/>, none of the rating items' size will be less than the minimum touch target size.</remarks>
        public double RatingItemMinimumTouchTargetSize
        {
            get
            {
                return (double)GetValue(RatingItemMinimumTouchTargetSizeProperty);
            }
            set
            {
                SetValue(RatingItemMinimumTouchTargetSizeProperty, value);
            }
        }

        /// <summary>
        ///     Handle the event that indicates when the touch target size property has changed.
        /// </summary>
        /// <param name="obj">The instance of a <see cref="XamRating"/> that is being changed.</param>
        /// <param name="e">The event args for the changed event.</param>
        private static void RatingItemMinimumTouchTargetSizePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var xamRating = (XamRating)obj;
            xamRating.UpdateRatingItemsTouchTargetSize();
        }
        #endregion
        #endregion

        #region Internal Properties

        #region SelectedRatingItems
        /// <summary>
        ///     This is a collection of rating items used to represent a visual display of the <see cref="Rating"/>.
        ///     This collection must contain one or more <see cref="RatingItem"/> objects. The values of each of those
        ///     objects will indicate the rating value that the item represents visually.
        /// </summary>
        private ObservableCollection<RatingItem> SelectedRatingItems
        {
            get;
            set;
        }
        #endregion

        #region RatingItemsHeight
        /// <summary>
        ///     Get the height of a <see cref="RatingItem"/>.
        /// </summary>
        private double RatingItemsHeight
        {
            get
            {
                // Assumes every item has the first item's size and that the list is not empty; an
                // empty list throws here.
                return this.RatingItems[0].ItemActualHeight;
            }
        }
        #endregion

        #region RatingItemsWidth
        /// <summary>
        ///     Get the width of a <see cref="RatingItem"/>.
        /// </summary>
        private double RatingItemsWidth
        {
            get
            {
                return this.RatingItems[0].ItemActualWidth;
            }
        }
        #endregion

        #region MaximumValue
        /// <summary>
        ///     Get the maximum rating value as it is represented by the <see cref="RatingItem"/> objects representing
        ///     the rating constraints.
        /// </summary>
        private double MaximumValue
        {
            get
            {
                // The last item's Value is taken as the maximum, so items must be ordered by
                // ascending Value.
                return RatingItems[RatingItems.Count - 1].Value;
            }
        }
        #endregion

        #endregion

        #endregion //Properties

        #region Events

        #region Rated
        /// <summary>
        ///     This event is raised when a <see cref="RatingItem"/> has been selected and the desired <see cref="Rating" /> value has changed
        ///     to the new selected <see cref="Rating" /> value.
        /// </summary>
        public event EventHandler<RatedEventArgs> Rated;
        #endregion

        #region OnRated
        /// <summary>
        ///     Raises the <see cref="Rated"/> event.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected virtual void OnRated(RatedEventArgs e)
        {
            EventHandler<RatedEventArgs> handler = this.Rated;
            if (handler != null) handler(this, e);
        }
        #endregion

        #endregion

        #region Methods

        #region Public Methods

        #region OnApplyTemplate
        /// <summary>
        ///     Build the template tree
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Items are generated only when none were given; with the default count of 5 they get
            // values 1 through 5. A count of 0 or less leaves the list empty.
            if (this.RatingItems.Count == 0)
            {
                for (int i = 1; i <= RatingItemsCount; i++)
                {
                    var ratingItem = new RatingItem { Value = i };
                    if (this.RatingItemsTemplate != null)
                    {
                        ratingItem.Template = this.RatingItemsTemplate;
                    }
                    RatingItems.Add(ratingItem);
                }
            }

            // Items are created before the part lookup, so RatingItems is filled even when the
            // template lacks the items controls.
            _itemsControl = GetTemplateChild(ItemsControlName) as ItemsControl;
            _selectedItemsControl = GetTemplateChild(SelectedItemsControlName) as ItemsControl;

            if (_itemsControl == null || _selectedItemsControl == null)
                return;

            // Each item gets a twin for the selected row whose Value and Template follow the
            // original through bindings, so both rows always draw alike. Both twins vote, since
            // either can be the one on top.
            foreach (var ratingItem in this.RatingItems)
            {
                var selectedRatingItem = new RatingItem();
                selectedRatingItem.SetBinding(RatingItem.ValueProperty, new Binding("Value") { Source = ratingItem });
                selectedRatingItem.SetBinding(RatingItem.TemplateProperty,new Binding("Template"){Source = ratingItem});
                ratingItem.MouseLeftButtonDown += RatingItemMouseLeftButtonDown;
                ratingItem.MouseLeftButtonUp += RatingItemMouseLeftButtonUp;
                selectedRatingItem.MouseLeftButtonDown += RatingItemMouseLeftButtonDown;
                selectedRatingItem.MouseLeftButtonUp += RatingItemMouseLeftButtonUp;
                // SelectedRatingItems is filled in the same order as RatingItems, which
                // UpdateRatingItemsTouchTargetSize relies on to pair them by index. Calling this
                // method again adds another set of twins and handlers.
                this.SelectedRatingItems.Add(selectedRatingItem);
                ratingItem.Owner = this;
                selectedRatingItem.Owner = this;
            }

            _selectedItemsControl.ItemsSource = this.SelectedRatingItems;

            _itemsControl.LayoutUpdated += ItemsControlLayoutUpdate;
            _selectedItemsControl.LayoutUpdated += SelectedItemsControlLayoutUpdate;

            _isTemplateApplied = true;
        }

        #endregion //OnApplyTemplate

        #endregion //Public Methods

        #region Private Methods

        #region UpdateUi
        /// <summary>
        ///     Update the user interface based on the current property values.
        /// </summary>
        private void UpdateUi()
        {
            if (!_isTemplateApplied || !_isItemsControlLayoutUpdated || !_isSelectedItemsControlLayoutUpdated)
                return;

            if (_isFirstUpdateUi)
            {
                _isFirstUpdateUi = false;
                // Deferred through the dispatcher so the selected copies have generated their
                // visuals before their state is changed.
                Dispatcher.BeginInvoke(SetSelectedStateForSelectedRatingItems);
            }

            // Converts the rating into a count of filled items, then snaps it to the display
            // precision.
            var relativeValue = RelativeValFromRealVal();
            relativeValue = AdjustRelativeValToPrecision(relativeValue);
                    
            double offsetX = 0;
            double offsetY = 0;

            double width;
            double height;

            if (this.Orientation == Orientation.Horizontal)
            {
                // Example for 5 items 30 wide and a rating of 3.4 at Half precision: the relative
                // value becomes 3.5 and the clip is 105 wide from the left.
                width = relativeValue * this.RatingItemsWidth;
                height = _selectedStackPanel.ActualHeight;

                if (SelectionMode == SelectionMode.SingleItem)
                {
                    // In single-item mode the clip starts after the fully passed items, so only
                    // the last item is shown. For 3.5 the start is 3 items, giving X 90 and width
                    // 15; for exactly 3 it is 2 items, giving X 60 and width 30.
                    var underfillValue = UnderForVal(relativeValue);
                    var underfillWidth = underfillValue * this.RatingItemsWidth;
                    offsetX = underfillWidth;
                    width -= underfillWidth;
                }
            }
            else
            {
                width = _selectedStackPanel.ActualWidth;
                height = relativeValue * this.RatingItemsHeight;
                if (SelectionMode == SelectionMode.SingleItem)
                {
                    var underfillValue = UnderForVal(relativeValue);
                    var underfillHeight = underfillValue * this.RatingItemsHeight;
                    offsetY = underfillHeight;
                    height -= underfillHeight;
                }
            }           

            // Throws if the selected panel has no RectangleGeometry clip, since _clipper is then
            // null.
            _clipper.Rect = new Rect { Height = height, Width = width, X = offsetX, Y = offsetY };
        }
        #endregion

        #region UpdateRatingItemsTouchTargetSize
        /// <summary>
        ///     Update the touch target size based on the rating item's property values.
        /// </summary>
        private void UpdateRatingItemsTouchTargetSize()
        {
            if (!_isTemplateApplied)
                return;

            for (int i = 0; i < this.RatingItems.Count; i++)
            {
                this.RatingItems[i].UpdateTouchTargetSize();
                this.SelectedRatingItems[i].UpdateTouchTargetSize();
            }
        }
        #endregion

        #region Vote
        /// <summary>
        ///     Adjust Rating property and make some additional operations.
        /// </summary>
        private void Vote(double value)
        {
            // The previous rating is captured before Rating is overwritten.
            var rateEventArgs = new RatedEventArgs(value, Rating);

            Rating = value;
            // Running average: with an average of 4 over 2 votes, a vote of 1 gives (4 * 2 + 1) /
            // 3 = 3.
            RatingCount += 1;
            RatingAverage = ((RatingAverage * (RatingCount - 1)) + value) / RatingCount;
            OnRated(rateEventArgs);
        }
        #endregion

        #region RelativeValFromRealVal
        /// <summary>
        ///     Calculate the value
        /// </summary>
        private double RelativeValFromRealVal()
        {
            // Returns the position in item units. Example with MinimumValue 0 and item values 2,
            // 4, 6, 8, 10: a rating of 5 lies between 4 and 6, giving 2 + 0.5 = 2.5.
            if (Rating < MinimumValue)
                return 0;
            if (Rating > MaximumValue)
                return RatingItems.Count;

            for (int i = 0; i < RatingItems.Count; i++)
            {
                var lowerBound = (i == 0) ? MinimumValue : RatingItems[i - 1].Value;
                var upperBound = RatingItems[i].Value;

                // An exact match with an item value fills that item completely, before the
                // in-range test would give the same slot at fraction 0 of the next item.
                if (Rating == upperBound)
                    return i + 1;

                if (Rating >= lowerBound && Rating <= upperBound)
                {
                    // Two adjacent items with equal values divide by zero here only when the
                    // rating lies strictly between them, which cannot happen, so the exact-match
                    // test above covers that case.
                    var fraction = (Rating - lowerBound) / (upperBound - lowerBound);
                    return i + fraction;
                }
            }
            return 0;
        }
        #endregion

        #region AdjustRelativeValToPrecision
        /// <summary>
        ///     Adjust relative rating value in accordance with <see cref="RatingDisplayPrecision"/>.
        /// </summary>
        /// <param name="relativeValue">Relative rating value to adjust</param>
        /// <returns>Adjusted relative rating value</returns>
        private double AdjustRelativeValToPrecision(double relativeValue)
        {
            switch (RatingDisplayPrecision)
            {
                case RatingPrecision.Exact:
                    return relativeValue;

                case RatingPrecision.Half:
                    // Doubling before rounding gives steps of 0.5: 2.74 becomes 5.48, rounded to
                    // 5, shown as 2.5.
                    return ClassicRound(relativeValue * 2.0) / 2.0;

                case RatingPrecision.Whole:
                    return ClassicRound(relativeValue);

                default:
                    return 0;
            }
        }
        #endregion

        #region ClassicRound
        /// <summary>
        ///     Round the value to the nearest whole number, rounding halves up.
        /// </summary>
        private static double ClassicRound(double value)
        {
            // Unlike Math.Round, which rounds halves to even, this always rounds halves up: 2.5
            // gives 3 and -2.5 gives -2.
            return Math.Floor(value + 0.5);
        }
        #endregion

        #region UnderForVal
        /// <summary>
        ///     Return the integer part of the current relative value
        /// </summary>
        private static double UnderForVal(double value)
        {
            // Returns how many items come before the last filled one: 3.5 gives 3, while an exact
            // 3 gives 2 so the third item is still the one shown. A value of 0 gives -1.
            var decimalPart = value - Math.Floor(value);
            
            if(decimalPart == 0)
                return value - 1;

            return Math.Floor(value);
        }
        #endregion

        #region SetSelectedStateForSelectedRatingItems

        private void SetSelectedStateForSelectedRatingItems()
        {
            foreach (var item in this.SelectedRatingItems)
            {
                item.GoToSelectedState();
            }
        }

        #endregion

        #region RatingItemMouseLeftButtonDown
        private void RatingItemMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only the last pressed item is kept; a press on another item replaces it.
            _lastMouseLeftButtonDownSender = sender;            
        }        
        #endregion

        #region RatingItemMouseLeftButtonUp
        private void RatingItemMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sender == _lastMouseLeftButtonDownSender)
            {
                // Votes the item's Value itself, not a value derived from the tap position.
                Vote(((RatingItem)sender).Value);
            }
        }       
        #endregion

        #region ItemsControlLayoutUpdate
        private void ItemsControlLayoutUpdate(object sender, System.EventArgs e)
        {
            _itemsControl.LayoutUpdated -= ItemsControlLayoutUpdate;
            // Assumes the items control's template is an ItemsPresenter hosting a StackPanel; any
            // other panel makes these casts throw.
            var itemsPresenter = (ItemsPresenter)VisualTreeHelper.GetChild(_itemsControl, 0);
            _stackPanel = (StackPanel)VisualTreeHelper.GetChild(itemsPresenter, 0);
            // The item panel's orientation is bound to this control's Orientation, so items follow
            // changes to it.
            _stackPanel.SetBinding(StackPanel.OrientationProperty,
                                   new Binding("Orientation") { Source = this });

            _isItemsControlLayoutUpdated = true;
            UpdateUi();
        }        
        #endregion

        #region SelectedItemsControlLayoutUpdate
        private void SelectedItemsControlLayoutUpdate(object sender, System.EventArgs e)
        {
            _selectedItemsControl.LayoutUpdated -= SelectedItemsControlLayoutUpdate;
            var itemsPresenter = (ItemsPresenter)VisualTreeHelper.GetChild(_selectedItemsControl, 0);
            _selectedStackPanel = (StackPanel)VisualTreeHelper.GetChild(itemsPresenter, 0);
            _selectedStackPanel.SetBinding(StackPanel.OrientationProperty,
                                           new Binding("Orientation") { Source = this });
            // The clip must be a RectangleGeometry on the selected panel; this is what UpdateUi
            // resizes.
            _clipper = _selectedStackPanel.Clip as RectangleGeometry;

            _isSelectedItemsControlLayoutUpdated = true;
            UpdateUi();
        }
        #endregion
       
        #endregion

        #endregion

        #region IProvidePropertyPersistenceSettings Members

        /// <summary>
        ///     Gets the property names that should not be persisted.
        /// </summary>
        public List<string> PropertiesToIgnore
        {
            get 
            {
                var returnValue = new List<string>();
                // RatingItems is skipped whenever it is set; the constructor always sets it, so it
                // is normally never persisted.
                if (RatingItems != null)
                    returnValue.Add("RatingItems");

                return returnValue;
            }
        }

        /// <summary>
        ///     Gets the ordered list of property names that should receive priority when persisting.
        /// </summary>
        public List<string> PriorityProperties
        {
            get 
            {
                return null;
            }
        }

        /// <summary>
        ///     A hook to let the control know when the persistence will be finished loading.
        /// </summary>
        public void FinishedLoadingPersistence()
        {
            
        }

        #endregion
    }
}
