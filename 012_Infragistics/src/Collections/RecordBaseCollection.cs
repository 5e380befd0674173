namespace Infragistics.Collections
{
    /// <summary>
    /// A view over a <see cref="DataItemsCollection{T}"/> that passes every read and change on
    /// to it.
    /// </summary>
    public class RecordBaseCollection<T> : CollectionBase<T> where T : DataItem
    {
        /// <summary>
        /// Creates the view over the collection.
        /// </summary>
        public RecordBaseCollection(DataItemsCollection<T> actualCollection)
        {
            this.ActualCollection = actualCollection;
        }

        /// <summary>
        /// Gets the collection this view passes on to.
        /// </summary>
        public DataItemsCollection<T> ActualCollection { get; private set; }

        protected override int GetCount()
        {
            return this.ActualCollection.Count;
        }

        protected override T GetItem(int index)
        {
            return this.ActualCollection[index];
        }

        public override int IndexOf(T item)
        {
            return this.ActualCollection.IndexOf(item);
        }

        protected override void AddItem(T item)
        {
            this.ActualCollection.Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            this.ActualCollection.Insert(index, item);
        }

        protected override bool RemoveItem(int index, T item)
        {
            return this.ActualCollection.Remove(item);
        }

        protected override void ResetItems()
        {
            this.ActualCollection.Clear();
        }
    }
}
