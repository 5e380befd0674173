namespace Infragistics.Controls.Charts
{
    using System;

    /// <summary>
    /// Class holding new value after gauge's value is changed.
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        #region Properties

        #region NewValue

        private double _newValue;
        /// <summary>
        /// Gets or sets new value of the <see cref="XamRadialGauge"/>.
        /// </summary>
        public double NewValue
        {
            get
            {
                return this._newValue;
            }

            // The setter is private, so the value is fixed once the constructor has run.
            private set
            {
                this._newValue = value;
            }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Initializes new <see cref="ValueChangedEventArgs"/> class.
        /// </summary>
        /// <param name="newValue">New value of the gauge.</param>
        public ValueChangedEventArgs(double newValue)
        {
            // The value is stored exactly as passed in, with no range check.
            this.NewValue = newValue;
        }

        #endregion
    }
}
