using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;

namespace Infragistics
{
    /// <summary>
	/// A FieldComparisonCondition specifies a filter criterion on a field, the type of which is determined by an expression other than T.
	/// </summary>
	/// <remarks>
	/// Assuming that the filter is on type <see langword="T"/>, a filter condition is on a field when the field cannot be directly 
	/// accessed from an object of type <see langword="T"/>. For example, suppose a type <see langword="MyClass"/> has its  
	/// <c>Name</c> property of type <see langword="System.String"/>. 
	/// Filtering a collection of <see langword="MyClass"/> via a member function <c>ContainsName(string substring)</c> 
	/// precisely a condition on the field <see langword="MyClass"/><c>.Name</c>, where <c>MyClass.Name.ContainsName(string substring)</c> 
	/// evaluates to <see langword="true"/> if and only if <c>ContainsName(string substring)</c> evaluates to <see langword="true"/> for 
	/// that object when it is filtered.
	/// </remarks>
	/// <seealso cref="Condition"/>
	/// <seealso cref="ComparisonCondition"/>
    public class FieldComparisonCondition : ComparisonCondition
    {
		/// <summary>
		/// Gets or sets the name of the field on which the condition was performed.
		/// </summary>
		public string FieldName { get; set; }

		/// <summary>
		/// Gets or sets the type of the field on which the condition was performed.
		/// </summary>
		public Type FieldType { get; set; }

		#region Base Class Overrides
        #region GetCurrentExpression

        /// <summary>
		/// Returns the current <see cref="LambdaExpression"/> being manipulated by the condition.
        /// </summary>
        /// <param name="context">FilterContext provides the context of the filter operation.</param>
        protected override Expression GetCurrentExpression(FilterContext context)
        {
            return GetCurrentExpression();
        }

        /// <summary>
		/// Returns the current <see cref="LambdaExpression"/> being manipulated by the condition.
        /// </summary>
		protected override Expression GetCurrentExpression()
        {
            Expression currentExpression = null;

            // Without a Parent there is no object type to build against, so null is returned.
            if (Parent != null)
            {
                // A CaseSensitive value of null means the comparison ignores case.
                bool isCaseSensitive = false;
                if (this.CaseSensitive != null)
                    isCaseSensitive = this.CaseSensitive.Value;

                // We need to correspond the appropriate expression to the FilterOperator.
                // In order to do so, we need to create a context based upon the type of the 
                // Field.
                FilterContext context = FilterContext.CreateGenericFilter(Parent.ObjectTypedInfo, this.FieldType, isCaseSensitive, this.FieldType == typeof(DateTime));
                currentExpression = context.CreateExpression(this.FieldName, this.Operator, this.FilterValue);
            }

            return currentExpression;
        }

        #endregion
		#endregion //Base Class Overrides
	}
}
