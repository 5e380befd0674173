using System;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Event arguments carrying the new value of the symbology Data property.
    /// </summary>
    public class DataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// May hold null, because the constructor accepts any string without checking it.
        /// </summary>
        private string _newData;

        /// <summary>
        /// Creates an instance of this class
        /// </summary>
        /// <param name="newData">The new Data property value</param>
        public DataChangedEventArgs(string newData)
        {
            // Assigned through the private setter, so the value is fixed once the event arguments
            // are created.
            this.NewData = newData;
        }

        #region Properties

        /// <summary>
        /// Gets the NewData
        ///</summary>
        [System.Runtime.CompilerServices.DontObfuscateAttribute]
        public string NewData
        {
            // Returns the string exactly as it was passed to the constructor.
            get
            {
                return this._newData;
            }
            private set
            {
                this._newData = value;
            }
        }
        #endregion
    }
}
