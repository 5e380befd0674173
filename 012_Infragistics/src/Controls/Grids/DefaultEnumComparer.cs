using System;
using System.Collections.Generic;
using System.Globalization;
namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// The default enum comparer that uses the value of the enum to compare
    /// Enum is not a constraint here, instead IConvertible is used to ensure
    /// value types are only used
    /// </summary>
	public class DefaultEnumComparer<T> : IComparer<T> where T : IConvertible
    {        
        /// <summary>
        /// Compares the enum values
        /// </summary>
        /// <param name="x">Enum X</param>
        /// <param name="y">Enum Y</param>
        /// <returns>int</returns>
        public int Compare(T x, T y)
        {
            // The sign of the difference between the two values, each converted with ToInt32,
            // gives the order. This sorts enum members by their underlying numeric values, not by
            // their names.
            return x.ToInt32(CultureInfo.InvariantCulture) - y.ToInt32(CultureInfo.InvariantCulture);
        }
    }
}
