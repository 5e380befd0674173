/*
 * Stores boolean flags by string key in the application's isolated storage settings, through a
 * non-throwing read and an indexer over the same dictionary.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.IO.IsolatedStorage;


namespace Infragistics.Controls.Interactions
{
    public class DefaultXamWindowStorage : IXamWindowStorage
    {
        public bool TryGetValue(string key, out bool value)
        {
            // A missing key returns false and leaves value false.
            return IsolatedStorageSettings.ApplicationSettings.TryGetValue<bool>(key, out value);
        }

        public bool this[string key]
        {
            get 
            {
                // A missing key throws here, and a non-bool stored value fails the cast.
                return (bool)IsolatedStorageSettings.ApplicationSettings[key];
            }
            set 
            {
                IsolatedStorageSettings.ApplicationSettings[key] = value;
            }
        }
    }
}
