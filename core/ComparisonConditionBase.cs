using System.Linq.Expressions;

namespace Infragistics
{
    /// <summary>
    /// A condition of a record filter that yields a LINQ expression.
    /// </summary>
    public abstract class ComparisonConditionBase
    {
        /// <summary>
        /// Gets/sets the filter the condition belongs to; it gives the type of the filtered records.
        /// </summary>
        public IRecordFilter Parent { get; set; }

        /// <summary>
        /// Returns the expression of the condition within the given context.
        /// </summary>
        protected abstract Expression GetCurrentExpression(FilterContext context);

        /// <summary>
        /// Returns the expression of the condition.
        /// </summary>
        protected abstract Expression GetCurrentExpression();
    }
}
