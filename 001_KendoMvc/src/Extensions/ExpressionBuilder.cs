namespace Kendo.Mvc.Extensions
{
    using System;
    using System.Linq.Expressions;
    using Microsoft.CSharp.RuntimeBinder;

    /// <summary>
    /// Builds member-access lambdas from a field name ("Address.City" reads City of Address).
    /// </summary>
    public static class ExpressionBuilder
    {
        /// <summary>
        /// x => x.Field, typed by the field: an int field gives Func&lt;TModel, int&gt;.
        /// </summary>
        public static LambdaExpression Lambda<TModel>(string fieldName)
        {
            var parameter = System.Linq.Expressions.Expression.Parameter(typeof(TModel), "x");
            return System.Linq.Expressions.Expression.Lambda(Member(parameter, fieldName), parameter);
        }

        /// <summary>
        /// x => (TValue)x.Field; on a dynamic model each member is bound at run time.
        /// </summary>
        public static Expression<Func<TModel, TValue>> Expression<TModel, TValue>(string fieldName)
        {
            var parameter = System.Linq.Expressions.Expression.Parameter(typeof(TModel), "x");
            var body = Member(parameter, fieldName);
            if (body.Type != typeof(TValue))
            {
                body = System.Linq.Expressions.Expression.Convert(body, typeof(TValue));
            }
            return System.Linq.Expressions.Expression.Lambda<Func<TModel, TValue>>(body, parameter);
        }

        private static Expression Member(Expression instance, string fieldName)
        {
            foreach (var name in fieldName.Split('.'))
            {
                instance = instance.Type.IsDynamicObject()
                    ? System.Linq.Expressions.Expression.Dynamic(
                        Binder.GetMember(CSharpBinderFlags.None, name, typeof(ExpressionBuilder),
                            new[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }),
                        typeof(object), instance)
                    : System.Linq.Expressions.Expression.PropertyOrField(instance, name);
            }
            return instance;
        }
    }
}
