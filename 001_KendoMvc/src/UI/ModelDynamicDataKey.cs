#nullable enable
using System;
using System.Linq.Expressions;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.CSharp.RuntimeBinder;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Used for runtime definition of the ModelDataKey.
    /// Does require the GetValue method to be safe, in order to protect from complex expressions.
    /// </summary>
    internal class ModelDynamicDataKey : IDataKey<object>
    {
        public ModelDynamicDataKey(string memberName, Expression<Func<dynamic, dynamic>> expression)
        {
            RouteKey = "id";
            // The name comes from the caller, not the expression, and it is also the name the
            // hidden field is given.
            Name = memberName;
            Expression = expression;
            // The expression is compiled once, so every per-item lookup reuses the same delegate.
            Value = expression.Compile();
        }

        public string Name { get; }

        public string RouteKey { get; set; }

        public Func<dynamic, dynamic> Value { get; }

        public Expression<Func<dynamic, dynamic>> Expression { get; }

        public object? GetValue(object dataItem)
        {
            try
            {
                // Only a binder failure becomes null. Any other exception thrown by the expression
                // still propagates.
                return Value(dataItem);
            }
            catch (RuntimeBinderException)
            {
                // RuntimeBinderException is thrown when the member does not exist - we need to force null
                return null;
            }
        }

        /// <summary>
        /// With a null value, the helper fills the field from model state or view data under Name.
        /// </summary>
        public string HiddenFieldHtml(IHtmlHelper<dynamic> htmlHelper)
        {
            // NOTE: Not Hidden for because of dynamic typing
            return htmlHelper.Hidden(Name, null, new { @data_role = "modeldatakey" }).ToHtmlString();
        }
    }
}
