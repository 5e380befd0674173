/*
 * A templated rating item that switches between a Selected and an Unselected visual state and can
 * enlarge its touch area to a minimum size taken from its owning XamRating. OnApplyTemplate looks
 * up three template grids. If all three are found, it hooks the touch grid's first LayoutUpdated,
 * which records the grid's declared and laid-out size once and then detaches.
 * UpdateTouchTargetSize resizes the touch grid from those recorded sizes using the owner's
 * Orientation and minimum touch size. It does nothing until the touch grid and Owner are both set,
 * and XamRating calls it again whenever either of those owner properties changes.
 */
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// Both states belong to one group, so entering one leaves the other.
    /// </summary>
    [TemplateVisualState(Name = SelectedStateName, GroupName = "RatingItemStates")]
    [TemplateVisualState(Name = UnselectedStateName, GroupName = "RatingItemStates")]
    [TemplatePart(Name = TouchTargetName, Type = typeof(Grid))]
    [TemplatePart(Name = UnselectedGridName, Type = typeof(Grid))]
    [TemplatePart(Name = SelectedGridName, Type = typeof(Grid))]
    public class RatingItem : Control
    {
        #region Members

        // const TemplatePart Names
        private const string UnselectedStateName = "Unselected";
        private const string SelectedStateName = "Selected";
        private const string TouchTargetName = "TouchTarget";
        private const string UnselectedGridName = "UnselectedGrid";
        private const string SelectedGridName = "SelectedGrid";

        // Class members
        private Grid _touchTarget;
        private Grid _unselectedGrid;
        private Grid _selectedGrid;
        /// <summary>
        /// Declared Height from the first layout pass; it may be NaN when the template sets none,
        /// and it is restored whenever no enlargement is needed.
        /// </summary>
        private double _touchTargetOriginalHeight;
        /// <summary>
        /// Laid-out height from that same pass; it is compared with the minimum touch size to
        /// decide whether to enlarge.
        /// </summary>
        private double _touchTargetOriginalActualHeight;
        private double _touchTargetOriginalWidth;
        private double _touchTargetOriginalActualWidth;

        // Dependency Property registrations
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(RatingItem), new PropertyMetadata(0.0));

        #endregion //Members

        #region Constructor

        public RatingItem()
        {
            // Makes the control use the default style keyed to RatingItem.
            DefaultStyleKey = typeof(RatingItem);
        }

        #endregion //Constructor

        #region Properties

        #region Public Properties

        #region Value
        /// <summary>
        ///     This indicates the rating value that this rating item will represent.
        /// </summary>
        public double Value
        {
            // XamRating scaffolds items with values 1 to RatingItemsCount, binds each selected
            // copy's Value to its source item, and passes this value to Vote on a tap.
            get
            {
                return (double)GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
            }
        }
        #endregion

        #endregion

        #region Internal Properties

        #region Owner
        /// <summary>
        ///     Gets or sets the <see cref="XamRating"/> that this <see cref="RatingItem"/> is associated with. 
        /// </summary>
        internal XamRating Owner
        {
            // Assigned by XamRating.OnApplyTemplate to both the item and its selected copy; while
            // it is null, UpdateTouchTargetSize does nothing.
            get;
            set;
        }
        #endregion

        #region ItemActualHeight
        /// <summary>
        ///     Gets the height of the unselected rating item.
        /// </summary>
        internal double ItemActualHeight
        {
            get
            { 
                // Before the template is applied there is no grid, so 0 is returned; the owner
                // multiplies this by the relative rating, which gives an empty clip.
                if (_unselectedGrid == null)
                {
                    return 0;
                }

                return _unselectedGrid.ActualHeight;
            }
        }
        #endregion

        #region ItemActualWidth
        /// <summary>
        ///     Gets the width of the unselected rating item.
        /// </summary>
        internal double ItemActualWidth
        {
            get
            {
                if (_unselectedGrid == null)
                {
                    return 0;
                }

                return _unselectedGrid.ActualWidth;
            }
        }
        #endregion

        #endregion

        #endregion //Properties

        #region Methods

        #region Public Methods

        #region OnApplyTemplate
        /// <summary>
        ///     Build the template tree
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _touchTarget = GetTemplateChild(TouchTargetName) as Grid;
            _unselectedGrid = GetTemplateChild(UnselectedGridName) as Grid;
            _selectedGrid = GetTemplateChild(SelectedGridName) as Grid;

            // If any part is missing, the touch size is never recorded or adjusted, and the item
            // sizes stay 0.
            if (_touchTarget == null || _unselectedGrid == null || _selectedGrid == null)
                return;

            _touchTarget.LayoutUpdated += TouchTargetLayoutUpdate;
        }  
        #endregion //OnApplyTemplate

        #endregion //Public Methods

        #region Private Methods

        #region TouchTargetLayoutUpdate
        private void TouchTargetLayoutUpdate(object sender, System.EventArgs e)
        {
            // These values are the fixed baseline that every later resize starts from, so repeated
            // resizes never build on an earlier enlargement.
            _touchTargetOriginalHeight = _touchTarget.Height;
            _touchTargetOriginalActualHeight = _touchTarget.ActualHeight;
            _touchTargetOriginalWidth = _touchTarget.Width;
            _touchTargetOriginalActualWidth = _touchTarget.ActualWidth;
            UpdateTouchTargetSize();
            // Detaching after the first pass keeps the baseline from being overwritten by the
            // enlarged size and stops this handler from running on every layout.
            _touchTarget.LayoutUpdated -= TouchTargetLayoutUpdate;
        }       
        #endregion

        #endregion Private Methods

        #region Internal methods

        #region GoToUnselectedState
        /// <summary>
        ///     If applicable, transition the control to the unselected state.
        /// </summary>
        internal void GoToUnselectedState()
        {
            // Passing true lets the template animate the state change.
            VisualStateManager.GoToState(this, UnselectedStateName, true);
        }
        #endregion

        #region GoToSelectedState
        /// <summary>
        ///     If applicable, transition the control to the selected state.
        /// </summary>
        internal void GoToSelectedState()
        {
            VisualStateManager.GoToState(this, SelectedStateName, true);
        }
        #endregion
        
        #region UpdateTouchTargetSize
        /// <summary>
        ///     Update the touch target size based on the parent XamRating property values.
        /// </summary>
        internal void UpdateTouchTargetSize()
        {
            if (_touchTarget != null && Owner != null)
            {
                switch (Owner.Orientation)
                {
                    case Orientation.Horizontal:
                        // Example: horizontal, first-pass ActualHeight 40 and minimum 75 gives
                        // Height 75; with ActualHeight 90 the declared Height is restored. Width
                        // is reset to its declared value, which undoes any earlier vertical
                        // enlargement.
                        _touchTarget.Height = _touchTargetOriginalActualHeight < Owner.RatingItemMinimumTouchTargetSize
                                                  ? Owner.RatingItemMinimumTouchTargetSize
                                                  : _touchTargetOriginalHeight;
                        _touchTarget.Width = _touchTargetOriginalWidth;
                        break;
                    case Orientation.Vertical:
                        // Mirror of the horizontal case: the width grows to the minimum when the
                        // first-pass ActualWidth is smaller, and the height is reset.
                        _touchTarget.Width = _touchTargetOriginalActualWidth < Owner.RatingItemMinimumTouchTargetSize
                                                 ? Owner.RatingItemMinimumTouchTargetSize
                                                 : _touchTargetOriginalWidth;
                        _touchTarget.Height = _touchTargetOriginalHeight;
                        break;
                }
            }
        } 
        #endregion
        
        #endregion

        #endregion
    }
}
