using System;

namespace Infragistics
{
    /// <summary>
    /// Data for <see cref="FastItemsSource.Event"/>.
    /// </summary>
    public class FastItemsSourceEventArgs : EventArgs
    {
        public FastItemsSourceEventArgs(FastItemsSourceEventAction action, int position, int count, string propertyName)
        {
            this.Action = action;
            this.Position = position;
            this.Count = count;
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Gets what happened.
        /// </summary>
        public FastItemsSourceEventAction Action { get; private set; }

        /// <summary>
        /// Gets the index of the first item concerned.
        /// </summary>
        public int Position { get; private set; }

        /// <summary>
        /// Gets how many items are concerned.
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// Gets the name of the changed property (Change only).
        /// </summary>
        public string PropertyName { get; private set; }
    }
}
