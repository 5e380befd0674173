using System;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Defines data that is used when the <see cref="XamTreemap.LayoutOrientationChanged"/> event is raised.
    /// </summary>
    public class LayoutOrientationChangedEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// The setter is private, so the value is fixed when the args are created and handlers
        /// cannot change it.
        /// </summary>
        Orientation _newLayoutOrientation;

        #endregion // Fields

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutOrientationChangedEventArgs"/> class.
        /// </summary>
        /// <param name="newLayoutOrientation">The new orientation.</param>
        public LayoutOrientationChangedEventArgs(Orientation newLayoutOrientation)
        {
            // Goes through the private setter, so this is the only place the value is set.
            NewLayoutOrientation = newLayoutOrientation;
        }
        #endregion // Constructor

        #region Properties
        /// <summary>
        /// Gets or sets the new layout orientation.
        /// </summary>
        /// <value>The new layout orientation.</value>
        public Orientation NewLayoutOrientation
        {
            get { return _newLayoutOrientation; }
            private set { _newLayoutOrientation = value; }
        }
        #endregion // Properties
    }
}
