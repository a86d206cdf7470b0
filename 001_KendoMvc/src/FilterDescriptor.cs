/*
 * Builds one condition as a LINQ expression tree over the given instance expression, ready to be
 * used as a boolean predicate. CreateFilterExpression walks the dotted member path, expands
 * IsContainedIn into a chain of equality tests, and passes every other case to Compare. Compare
 * answers the null and empty tests itself and sends the text operators to TextMatch. Strings are
 * compared through case-insensitive string.Compare. Other types use the expression operators once
 * ConvertValue has turned the value into the member's type, falling back to Comparer<object> when
 * the type lacks them. Relation maps an operator to its binary node, and Call looks up static
 * methods by argument type.
 */
namespace Kendo.Mvc
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// One condition: a member (a property or field, "A.B" for nested ones), an operator and a value.
    /// Text comparisons ignore case; the value is converted to the member's type.
    /// </summary>
    public class FilterDescriptor : IFilterDescriptor
    {
        public FilterDescriptor()
        {
        }

        public FilterDescriptor(string member, FilterOperator filterOperator, object filterValue)
        {
            Member = member;
            Operator = filterOperator;
            Value = filterValue;
        }

        public string Member { get; set; }

        public FilterOperator Operator { get; set; }

        /// <summary>
        /// The value compared with; for <see cref="FilterOperator.IsContainedIn"/> a sequence of values.
        /// </summary>
        public object Value { get; set; }

        public Expression CreateFilterExpression(Expression instance)
        {
            Expression member = instance;
            // Each dot-separated segment reads a property or field of the previous result, so
            // "Address.City" over x gives x.Address.City. A segment the type does not have makes
            // Expression.PropertyOrField throw ArgumentException.
            foreach (var name in Member.Split('.'))
            {
                member = Expression.PropertyOrField(member, name);
            }

            // IsContainedIn becomes false || m == v1 || m == v2 ..., each test built by Compare
            // with IsEqualTo so it gets the same conversion and case rules. An empty sequence
            // yields plain false, and a value that is not a sequence is treated as a one-item
            // list.
            if (Operator == FilterOperator.IsContainedIn)
            {
                Expression any = Expression.Constant(false);
                foreach (var item in (Value as IEnumerable ?? new[] { Value }).Cast<object>())
                {
                    any = Expression.OrElse(any, Compare(member, FilterOperator.IsEqualTo, item));
                }
                return any;
            }

            return Compare(member, Operator, Value);
        }

        private static Expression Compare(Expression member, FilterOperator op, object value)
        {
            var type = member.Type;
            // Reference types and Nullable<T> can hold null. For other value types the null test
            // is the constant false, since a null constant of such a type cannot be made.
            bool canBeNull = !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            Expression isNull = canBeNull ? Expression.Equal(member, Expression.Constant(null, type)) : Expression.Constant(false);

            switch (op)
            {
                case FilterOperator.IsNull:
                    return isNull;
                case FilterOperator.IsNotNull:
                    return Expression.Not(isNull);
                case FilterOperator.IsEmpty:
                    // The empty tests apply only to strings: any other type is never empty, so
                    // IsEmpty gives false and IsNotEmpty gives true.
                    return type == typeof(string) ? Expression.Equal(member, Expression.Constant("")) : Expression.Constant(false);
                case FilterOperator.IsNotEmpty:
                    return type == typeof(string) ? Expression.NotEqual(member, Expression.Constant("")) : Expression.Constant(true);
                case FilterOperator.IsNullOrEmpty:
                    return type == typeof(string) ? Call(typeof(string), "IsNullOrEmpty", member) : isNull;
                case FilterOperator.IsNotNullOrEmpty:
                    // Negates the IsNullOrEmpty expression for the same member; that case ignores
                    // the value, hence null.
                    return Expression.Not(Compare(member, FilterOperator.IsNullOrEmpty, null));
                case FilterOperator.StartsWith:
                case FilterOperator.EndsWith:
                case FilterOperator.Contains:
                case FilterOperator.DoesNotContain:
                    return TextMatch(member, op, value);
            }

            // Strings are ordered by string.Compare's int result against 0, e.g. IsLessThan "m"
            // becomes string.Compare(member, "m", OrdinalIgnoreCase) < 0.
            if (type == typeof(string))
            {
                // string.Compare orders null before any text, so null members need no guard.
                var compare = Call(typeof(string), "Compare", member, Expression.Constant(Convert.ToString(value, CultureInfo.InvariantCulture)), Expression.Constant(StringComparison.OrdinalIgnoreCase));
                if (value == null)
                {
                    // Convert.ToString(null) gives an empty string, so for a null value the
                    // comparison is replaced: 0 when the member is null, 1 otherwise. IsEqualTo
                    // then matches only null members and IsNotEqualTo only non-null ones.
                    compare = Expression.Condition(isNull, Expression.Constant(0), Expression.Constant(1));
                }
                return Relation(compare, Expression.Constant(0), op);
            }

            // The value must have the member's type for the typed constant below; e.g. the
            // parser's decimal 5 becomes int 5 for an int member.
            var converted = ConvertValue(value, type);
            if (converted == null && !canBeNull)
            {
                // A value type compared with null: only "not equal" holds.
                return Expression.Constant(op == FilterOperator.IsNotEqualTo);
            }

            Expression constant = Expression.Constant(converted, type);
            try
            {
                return Relation(member, constant, op);
            }
            catch (InvalidOperationException)
            {
                // Types without comparison operators (Guid, bool ...) are compared through IComparable.
                var compare = Expression.Call(
                    Expression.Constant(Comparer<object>.Default),
                    typeof(IComparer<object>).GetMethod("Compare"),
                    Expression.Convert(member, typeof(object)),
                    Expression.Convert(constant, typeof(object)));
                // The int result is tested against 0 as in the string case, so IsGreaterThan
                // becomes Compare(member, value) > 0.
                return Relation(compare, Expression.Constant(0), op);
            }
        }

        /// <summary>
        /// Maps an ordering operator to its binary node; every other operator, IsEqualTo included,
        /// falls to equality, which is how IsContainedIn's per-item tests are built.
        /// </summary>
        private static Expression Relation(Expression left, Expression right, FilterOperator op)
        {
            switch (op)
            {
                case FilterOperator.IsLessThan:
                    return Expression.LessThan(left, right);
                case FilterOperator.IsLessThanOrEqualTo:
                    return Expression.LessThanOrEqual(left, right);
                case FilterOperator.IsGreaterThan:
                    return Expression.GreaterThan(left, right);
                case FilterOperator.IsGreaterThanOrEqualTo:
                    return Expression.GreaterThanOrEqual(left, right);
                case FilterOperator.IsNotEqualTo:
                    return Expression.NotEqual(left, right);
                default:
                    return Expression.Equal(left, right);
            }
        }

        private static Expression TextMatch(Expression member, FilterOperator op, object value)
        {
            // A member that is not text is matched on its text (null gives "").
            Expression text = member.Type == typeof(string)
                ? member
                : Call(typeof(Convert), "ToString", Expression.Convert(member, typeof(object)));
            // StartsWith, EndsWith and Contains name the string methods directly; DoesNotContain
            // reuses Contains and is negated at the end.
            var method = op == FilterOperator.DoesNotContain ? "Contains" : op.ToString();
            // A null value searches for "", which every non-null text starts with, ends with and
            // contains.
            var pattern = Expression.Constant(Convert.ToString(value, CultureInfo.InvariantCulture) ?? "");
            // The null check comes first so AndAlso never calls a method on a null string: a null
            // member never matches, and under DoesNotContain it always passes.
            Expression match = Expression.AndAlso(
                Expression.NotEqual(text, Expression.Constant(null, typeof(string))),
                Expression.Call(text, typeof(string).GetMethod(method, new[] { typeof(string), typeof(StringComparison) }), pattern, Expression.Constant(StringComparison.OrdinalIgnoreCase)));

            return op == FilterOperator.DoesNotContain ? Expression.Not(match) : match;
        }

        private static Expression Call(Type type, string name, params Expression[] arguments)
        {
            // Picks the static overload whose parameters equal the argument expressions' types,
            // e.g. string.Compare(string, string, StringComparison). If there is no such overload,
            // GetMethod returns null and Expression.Call throws.
            return Expression.Call(type.GetMethod(name, arguments.Select(a => a.Type).ToArray()), arguments);
        }

        private static object ConvertValue(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            // Null and values already of the target type pass through unchanged. The target is the
            // underlying type, so an int value fits an int? member.
            if (value == null || target.IsInstanceOfType(value))
            {
                return value;
            }

            if (target.IsEnum)
            {
                // Enum names are parsed ignoring case, and numbers go through Int64, so both a
                // name and its number work for an enum member.
                return value is string name ? Enum.Parse(target, name, true) : Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }

            if (target == typeof(Guid))
            {
                return Guid.Parse(value.ToString());
            }

            if (target == typeof(DateTimeOffset))
            {
                // A DateTime takes its offset from its Kind: UTC gives zero, and local or
                // unspecified gives the machine's local offset. Other values are parsed as text
                // with the invariant culture.
                return value is DateTime date ? new DateTimeOffset(date) : DateTimeOffset.Parse(value.ToString(), CultureInfo.InvariantCulture);
            }

            // Everything else goes through IConvertible; a value that cannot be converted throws
            // here, while the expression is being built.
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
