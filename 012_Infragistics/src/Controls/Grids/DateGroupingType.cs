using System;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Represents the supported date grouping types.
    /// </summary>
    public enum DateGroupingType
    {
        /// <summary>
        /// Represents grouping based on the year.
        /// </summary>
        Year = 0,

        /// <summary>
        /// Represents grouping based on the quarter.
        /// </summary>
        Quarter = 1,

        /// <summary>
        /// Represents grouping based on the month.
        /// </summary>
        Month = 2,

        /// <summary>
        /// Represents grouping based on the day of the week.
        /// </summary>
        DayOfWeek = 3
    }
}
