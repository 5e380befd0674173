using System;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Defines data that is used when the <see cref="XamTreemap.LayoutTypeChanged"/> event is raised.
    /// </summary>
    public class LayoutTypeChangedEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// The setter is private, so the value is fixed when the args are created and handlers
        /// cannot change it.
        /// </summary>
        LayoutType _newLayoutType;

        #endregion // Fields

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutTypeChangedEventArgs"/> class.
        /// </summary>
        /// <param name="newLayoutType">The new layout type.</param>
        public LayoutTypeChangedEventArgs(LayoutType newLayoutType)
        {
            // Goes through the private setter, so this is the only place the value is set.
            NewLayoutType = newLayoutType;
        }
        #endregion // Constructor

        #region Properties
        /// <summary>
        /// Gets or sets the new layout type.
        /// </summary>
        /// <value>The new layout type.</value>
        public LayoutType NewLayoutType
        {
            get { return _newLayoutType; }
            private set { _newLayoutType = value; }
        }
        #endregion // Properties
    }
}
