namespace Kendo.Mvc.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Reflection;

    public static class ExpressionExtensions
    {
        /// <summary>
        /// The member path of the expression without its parameter: x => x.Address.City gives
        /// "Address.City"; x => x gives an empty string.
        /// </summary>
        public static string MemberWithoutInstance(this LambdaExpression expression)
        {
            var names = new List<string>();
            var current = Unwrap(expression.Body);

            while (current is MemberExpression member)
            {
                names.Insert(0, member.Member.Name);
                current = Unwrap(member.Expression);
            }

            return string.Join(".", names);
        }

        /// <summary>
        /// True when the expression is the parameter itself or a chain of field or property reads
        /// starting from it, which a client-side field can be bound to.
        /// </summary>
        public static bool IsBindable(this LambdaExpression expression)
        {
            var current = Unwrap(expression.Body);

            while (current is MemberExpression member)
            {
                current = Unwrap(member.Expression);
            }

            return current is ParameterExpression;
        }

        /// <summary>
        /// The field or property read that is the body of the expression (conversions removed),
        /// or null when the body is something else.
        /// </summary>
        public static MemberExpression ToMemberExpression(this LambdaExpression expression)
        {
            return Unwrap(expression.Body) as MemberExpression;
        }

        /// <summary>
        /// The type of the field or property that the expression reads.
        /// </summary>
        public static Type Type(this MemberExpression expression)
        {
            switch (expression.Member)
            {
                case PropertyInfo property:
                    return property.PropertyType;
                case FieldInfo field:
                    return field.FieldType;
                default:
                    return expression.Type;
            }
        }

        private static Expression Unwrap(Expression expression)
        {
            while (expression != null && (expression.NodeType == ExpressionType.Convert || expression.NodeType == ExpressionType.ConvertChecked))
            {
                expression = ((UnaryExpression)expression).Operand;
            }

            return expression;
        }
    }
}
