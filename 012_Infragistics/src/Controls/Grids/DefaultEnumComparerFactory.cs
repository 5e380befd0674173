using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Factory class to create Default Enum Comparer
    /// </summary>
    public class  DefaultEnumComparerFactory
    {
        /// <summary>
        /// Static factory method to create a DefaultEnumComparer
        /// </summary>
        /// <param name="fieldType">Type</param>
        /// <returns>Object</returns>
        public static object CreateDefaultEnumComparer(Type fieldType)
        {
            //create a DefaultEnumComparer because the comparer is not set
            Type comparerType = typeof(DefaultEnumComparer<>).MakeGenericType(new Type[] { fieldType });
            // fieldType must satisfy the IConvertible constraint, or MakeGenericType throws
            // ArgumentException. The result is returned as object because the element type is
            // known only at run time.
            return Activator.CreateInstance(comparerType);
        }
    }
}
