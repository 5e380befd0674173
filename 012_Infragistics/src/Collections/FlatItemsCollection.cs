using System;

namespace Infragistics.Collections
{
	/// <summary>
	/// Read only collection of all data items in the control
	/// </summary>
	/// <typeparam name="T">The type of T</typeparam>
    public class FlatItemsCollection<T> : CollectionBase<T> where T : Infragistics.DataItem
	{
        /// <summary>
        /// Flattens the root helper and all visible child helpers into one index space, with child
        /// rows placed directly after their parent row.
        /// </summary>
        public DataHelper<T> RootDataHelper { get; set; }

        private Int32 RecursiveGetCount(DataHelper helper)
        {
            // Counts the helper's own rows plus every visible descendant. For example, 5 rows with
            // one expanded child of 3 rows gives 8.
            int count = helper.FullRowCount;
            foreach (DataHelper child in helper.VisibleChildDataHelpers)
            {
                count += this.RecursiveGetCount(child);
            }
            return count;
        }

		#region GetOffsetIndex

		/// <summary>
		/// Determines the number of flat items before the item represented by the specified helper.
		/// </summary>
		/// <param name="helper">The helper for which to determine the number of flat items before the record represented by the helper.</param>
		/// <returns>The number of flat items that appear before the helper's record. It does <u>not</u> include the number of flat items within the specified helper.</returns>
		private static Int32 GetOffsetIndex(DataHelper helper)
		{
			// Sums one position per ancestor level: the parent record's index plus one for the
			// record itself. A child under root row 2 starts at flat index 3.
			var flatItemCount = 0;

			while (helper.ParentDataItem != null)
			{
				flatItemCount += helper.ParentDataItem.DataHelper.ResolveIndexForRecord(helper.ParentDataItem) + 1;
				helper = helper.ParentDataItem.DataHelper;
			}

			return flatItemCount;
		}

		#endregion //GetOffsetIndex

        private T GetRowForIndex(int index, DataHelper currentHelper, int currentOffset, int additionalOffset)
        {
            int previousOffset = 0;
            foreach (DataHelper childManager in currentHelper.VisibleChildDataHelpers)
            {
                // This assumes VisibleChildDataHelpers is in parent-row order. Example: root rows
                // 0..4, child of 3 rows under row 1. Index 1 is below offset 2, so it is root
                // record 1. Index 3 lies in 2..4, so it is child record 1. Index 6 leaves the loop
                // with previousOffset 3, so it is root record 3.
                int offset = GetOffsetIndex(childManager) + previousOffset + additionalOffset;
                if (index < offset)
                {
                    DataHelper<T> helper = currentHelper as DataHelper<T>;
                    return helper != null
                        ? helper.ResolveRecordForIndex(index - currentOffset - previousOffset)
                        : default(T);
                }

                int countOfItems = RecursiveGetCount(childManager);
                if (index >= offset && index < offset + countOfItems)
                    return GetRowForIndex(index, childManager, offset, previousOffset + additionalOffset);

                // Rows of earlier child blocks are subtracted later, so root indices skip over
                // expanded children.
                previousOffset += countOfItems;
            }

            DataHelper<T> currentDataHelper = currentHelper as DataHelper<T>;
            if (currentDataHelper != null)
                return currentDataHelper.ResolveRecordForIndex(index - currentOffset - previousOffset);

            return default(T);
        }

        private bool GetIndexOfRow(DataHelper currentManager, T item, ref int index)
        {
            if (currentManager == item.DataHelper)
            {
                var helper = item.DataHelper;
                if (helper == null)
                    return false;

                var itemIndex = helper.ResolveIndexForRecord(item);
                var adjustedIndex = itemIndex;

                // Each visible child block under an earlier parent row pushes this item down by
                // the block's full recursive size.
                foreach (DataHelper<T> childManager in currentManager.VisibleChildDataHelpers)
                {
                    int childItemIndex = helper.ResolveIndexForRecord(childManager.ParentDataItem);
                    if (itemIndex > childItemIndex)
                        adjustedIndex += RecursiveGetCount(childManager);
                }

                index += adjustedIndex + GetOffsetIndex(currentManager);
                return true;
            }
            foreach (DataHelper childManager in currentManager.VisibleChildDataHelpers)
            {
                if (GetIndexOfRow(childManager, item, ref index))
                    return true;

                index += childManager.FullRowCount;
            }
            return false;
        }

		/// <summary>
		/// Gets the index of the specified item.
		/// </summary>
		public override Int32 IndexOf( T item )
		{
			Int32 index = 0;

            if (!GetIndexOfRow(this.RootDataHelper, item, ref index))
                return -1;

			return index;
		}

		/// <summary>
		///  Gets the number of items in the list.
		/// </summary>
		protected override Int32 GetCount()
		{
            return RecursiveGetCount(this.RootDataHelper);
		}

		/// <summary>
		/// Returns the row at the given index.
		/// </summary>
		protected override T GetItem( int index )
		{
            // if root helper has no children then we can use a shortcut to get the record.
            if (this.RootDataHelper.VisibleChildDataHelpers.Count == 0)
                return this.RootDataHelper.Records[index];
            // Only reached when some child is visible; the walk skips the shortcut and accounts
            // for nested offsets.
            return this.GetRowForIndex(index, this.RootDataHelper, 0, 0);
		}

    }
}
