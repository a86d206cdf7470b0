/*
 * Data key bound to a typed model member: the constructor stores the lambda, takes its member
 * name, and compiles it once so GetValue can read keys from items.
 */
#nullable enable
using System;
using System.Linq.Expressions;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    public class ModelDataKey<TModel, TValue> : IDataKey<TModel> where TModel : class
    {
        public ModelDataKey(Expression<Func<TModel, TValue>> expression)
        {
            RouteKey = "id";
            Expression = expression;
            Name = expression.MemberWithoutInstance();
            Value = expression.Compile();
        }

        public string Name { get; }

        public string RouteKey { get; set; }

        public Func<TModel, TValue> Value { get; }

        public Expression<Func<TModel, TValue>> Expression { get; }

        public object? GetValue(object dataItem)
        {
            // Casting throws InvalidCastException when the item is not a TModel.
            return Value((TModel)dataItem);
        }

        public string HiddenFieldHtml(IHtmlHelper<TModel> htmlHelper)
        {
            // Hidden input for the member, tagged data-role modeldatakey.
            return htmlHelper.HiddenFor(Expression, new { @data_role = "modeldatakey" }).ToHtmlString();
        }
    }
}
