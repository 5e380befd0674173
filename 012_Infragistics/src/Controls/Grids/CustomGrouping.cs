namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// A <see cref="Grouping"/> whose <see cref="GroupingProvider"/> names each item's group and gives the order
	/// of the groups.
	/// </summary>
	public class CustomGrouping : Grouping
	{
		/// <summary>
		/// Gets/sets the provider of the group names.
		/// </summary>
		public IGroupingProvider GroupingProvider { get; set; }

		/// <summary>
		/// Returns the name the <see cref="GroupingProvider"/> gives the item's group.
		/// </summary>
		protected internal override string GetGroupName(object item)
		{
			return this.GroupingProvider.GetGroupNameForItem(item);
		}

		/// <summary>
		/// Orders the groups as the <see cref="GroupingProvider"/> lists their names.
		/// </summary>
		protected internal override int CompareGroupNames(string x, string y)
		{
			var names = this.GroupingProvider.GetAllGroupNames();
			return names.IndexOf(x) - names.IndexOf(y);
		}
	}
}
