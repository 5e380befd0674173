using System;
using System.Linq.Expressions;

namespace Infragistics
{
    /// <summary>
    /// Builds the comparison expressions of a filter for one record type and one field type.
    /// </summary>
    public abstract class FilterContext
    {
        /// <summary>
        /// Gets/sets whether text is compared case sensitively.
        /// </summary>
        public bool CaseSensitive { get; set; }

        /// <summary>
        /// Gets/sets the type of the compared field; null takes the type the field is declared with.
        /// </summary>
        public Type FieldDataType { get; set; }

        /// <summary>
        /// Gets/sets whether the field holds dates, which are then compared by their day alone.
        /// </summary>
        protected bool FromDateColumn { get; set; }

        /// <summary>
        /// Creates the context for records of the type <paramref name="objectTypedInfo"/> describes.
        /// </summary>
        public static FilterContext CreateGenericFilter(CachedTypedInfo objectTypedInfo, Type fieldType, bool caseSensitive, bool fromDateColumn)
        {
            Type contextType = typeof(FilterContext<>).MakeGenericType(objectTypedInfo.CachedType);
            FilterContext context = (FilterContext)Activator.CreateInstance(contextType);
            context.FieldDataType = fieldType;
            context.CaseSensitive = caseSensitive;
            context.FromDateColumn = fromDateColumn;
            return context;
        }

        /// <summary>
        /// Returns a lambda expression that is true for the records whose <paramref name="fieldName"/>
        /// compares with <paramref name="value"/> as <paramref name="op"/> says.
        /// </summary>
        public abstract Expression CreateExpression(string fieldName, ComparisonOperator op, object value);
    }
}
