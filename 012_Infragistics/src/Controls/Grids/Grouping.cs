namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Groups the items of a <see cref="XamList"/> by the value at <see cref="GroupByMemberPath"/>; the rows of a
	/// group stand together, the groups in the ordinal order of their names.
	/// </summary>
	public class Grouping
	{
		/// <summary>
		/// Gets/sets the path, from an item, of the value its group is named by.
		/// </summary>
		public string GroupByMemberPath { get; set; }

		/// <summary>
		/// Returns the name of the group the item belongs to.
		/// </summary>
		internal string GetGroupName(object item)
		{
			object value = XamList.GetFieldValue(item, this.GroupByMemberPath);
			return value == null ? null : value.ToString();
		}
	}
}
