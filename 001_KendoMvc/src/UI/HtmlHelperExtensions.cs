namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;
    using Microsoft.AspNetCore.Mvc.Rendering;

    public static class HtmlHelperExtensions
    {
        /// <summary>
        /// Gets the factory of the widgets' HTML helpers: Html.Kendo().Switch() ...
        /// </summary>
        public static WidgetFactory Kendo(this IHtmlHelper helper)
        {
            return new WidgetFactory(helper);
        }
    }
}
