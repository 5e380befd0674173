using System.ComponentModel;
using System.Windows;

namespace Infragistics
{
    /// <summary>
    /// A DependencyObject that tells of changes of its properties through INotifyPropertyChanged.
    /// </summary>
    public class DependencyObjectNotifier : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when a property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
