namespace Kendo.Mvc.UI
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Server-side content of a component: literal HTML, an inline Razor template or an action
    /// that writes the content. The first one set, in that order, is used.
    /// </summary>
    public class HtmlTemplate
    {
        public string Html { get; set; }

        public Func<object, object> InlineTemplate { get; set; }

        public Action Content { get; set; }

        public bool HasValue()
        {
            return Html.HasValue() || InlineTemplate != null || Content != null;
        }
    }
}
