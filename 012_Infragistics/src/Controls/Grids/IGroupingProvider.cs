using System.Collections.Generic;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// an interface which defines a mechanism for providing groupings of items.
    /// </summary>
    /// <seealso cref="XamList.GroupingProvider"/>
    public interface IGroupingProvider
    {
        /// <summary>
        /// a user-defined method for obtainting a group name for an object.
        /// </summary>
        /// <param name="item">
        /// The object used to determine a group name.
        /// </param>
        /// <returns></returns>
        /// <seealso cref="XamList.GetGroupNameForItem"/>
        string GetGroupNameForItem(object item);
        /// <summary>
        /// a user-defined method for obtaining all group names.
        /// </summary>
        /// <returns>
        /// A list of strings containing all possible group names.
        /// </returns>
        /// <seealso cref="XamList.GetGroupNameForItem"/>
        List<string> GetAllGroupNames();
    }
}
