/*
 * Builds a predicate lambda over records of type T that compares one property or field with a
 * filter value. CreateExpression reads the member, casts it to FieldDataType when that is set,
 * cuts dates down to their day when FromDateColumn is set, then chooses text comparison (for
 * string fields or the StartsWith, EndsWith and Contains operators) or Comparer.Default of the
 * field type. Ordering comparisons yield an int that Compare tests against zero, and ConvertValue
 * first brings the filter value to the field's type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;

namespace Infragistics
{
    /// <summary>
    /// Builds filter expressions of the form <c>Func&lt;T, bool&gt;</c> over records of type T.
    /// </summary>
    public class FilterContext<T> : FilterContext
    {
        /// <summary>
        /// Returns a lambda expression that is true for the records whose <paramref name="fieldName"/>
        /// compares with <paramref name="value"/> as <paramref name="op"/> says.
        /// </summary>
        public override Expression CreateExpression(string fieldName, ComparisonOperator op, object value)
        {
            ParameterExpression record = Expression.Parameter(typeof(T), "record");
            Expression field = Expression.PropertyOrField(record, fieldName);
            Type fieldType = this.FieldDataType ?? field.Type;
            // The cast is added only when the types differ, so an undeclared FieldDataType leaves
            // the member as it is.
            if (field.Type != fieldType)
                field = Expression.Convert(field, fieldType);

            if (this.FromDateColumn && fieldType == typeof(DateTime))
            {
                field = Expression.Property(field, "Date");
                value = ((DateTime)ConvertValue(value, fieldType)).Date;
            }

            bool textOperator = op == ComparisonOperator.StartsWith || op == ComparisonOperator.EndsWith || op == ComparisonOperator.Contains;
            Expression body;
            if (fieldType == typeof(string) || textOperator)
            {
                // Text operators on other fields compare the field's text.
                if (fieldType != typeof(string))
                    field = Expression.Call(typeof(Convert), "ToString", null, Expression.Convert(field, typeof(object)));
                // The filter value becomes invariant text, so 5 is compared as "5"; a null value
                // stays a null string.
                Expression text = Expression.Constant(value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture), typeof(string));
                Expression comparison = Expression.Constant(this.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
                if (textOperator)
                {
                    // The null test comes first so that a record with a null field gives false
                    // instead of throwing; the operator's name is used as the string method
                    // called.
                    body = Expression.AndAlso(Expression.NotEqual(field, Expression.Constant(null, typeof(string))),
                        Expression.Call(field, op.ToString(), null, text, comparison));
                }
                else
                {
                    // string.Compare gives a negative, zero or positive int; for "b" against "a"
                    // with GreaterThan it gives 1, and 1 > 0 is true.
                    body = Compare(Expression.Call(typeof(string), "Compare", null, field, text, comparison), op);
                }
            }
            else
            {
                Type comparerType = typeof(Comparer<>).MakeGenericType(fieldType);
                // The default comparer is fetched once by reflection and embedded as a constant,
                // so the lambda does no lookups when it runs.
                Expression comparer = Expression.Constant(comparerType.GetProperty("Default").GetValue(null), comparerType);
                Expression constant = Expression.Constant(ConvertValue(value, fieldType), fieldType);
                body = Compare(Expression.Call(comparer, "Compare", null, field, constant), op);
            }

            return Expression.Lambda<Func<T, bool>>(body, record);
        }

        private static Expression Compare(Expression compareResult, ComparisonOperator op)
        {
            Expression zero = Expression.Constant(0);
            switch (op)
            {
                case ComparisonOperator.NotEquals:
                    return Expression.NotEqual(compareResult, zero);
                case ComparisonOperator.GreaterThan:
                    return Expression.GreaterThan(compareResult, zero);
                case ComparisonOperator.GreaterThanOrEqual:
                    return Expression.GreaterThanOrEqual(compareResult, zero);
                case ComparisonOperator.LessThan:
                    return Expression.LessThan(compareResult, zero);
                case ComparisonOperator.LessThanOrEqual:
                    return Expression.LessThanOrEqual(compareResult, zero);
                // Equals lands here, as does any operator not listed above.
                default:
                    return Expression.Equal(compareResult, zero);
            }
        }

        private static object ConvertValue(object value, Type fieldType)
        {
            // A nullable field type converts to its underlying type, so for int? the value becomes
            // an int.
            Type type = Nullable.GetUnderlyingType(fieldType) ?? fieldType;
            if (value == null || type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
                return value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, value);
            // Other values are converted with the invariant culture, so "42" becomes 42 for an int
            // field.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
