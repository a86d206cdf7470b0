#nullable disable
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.Linq.Expressions;

    /// <summary>
    /// Defines the public API of a Grid data key.
    /// </summary>
    /// <typeparam name="T">The type of the model bound to the Grid.</typeparam>
    public interface IGridDataKey<T> : IDataKey where T : class
    {
        /// <summary>
        /// Returns HTML markup with a hidden field containing the value of the data key.
        /// </summary>
        /// <param name="htmlHelper">The HTML helper.</param>
        /// <returns></returns>
        string HiddenFieldHtml(IHtmlHelper<T> htmlHelper);
    }
}
