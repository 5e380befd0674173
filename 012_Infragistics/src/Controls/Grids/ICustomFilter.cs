namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// an interface which defines a mechanism for providing filtering criteria specified by the user.
    /// </summary>
    /// <seealso cref="XamList.CustomFilter"/>
    public interface ICustomFilter
    {
        /// <summary>
        /// a user-defined method for verifies that an object passed in satisfies a series of specified conditions.
        /// </summary>
        /// <param name="record">
        /// the object to be verified as satisfying the specified conditions.
        /// </param>
        /// <param name="value">
        /// an object which contains information required by the conditions as well as the object <paramref name="record"/>.
        /// </param>
        /// <returns></returns>
        /// <seealso cref="XamList.CustomFilter"/>
        bool Filter(object record, object value);
    }
}
