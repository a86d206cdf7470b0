namespace Kendo.Mvc.UI
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Server-side content of a component that is rendered for a data item of type
    /// <typeparamref name="T"/>: literal HTML, an inline Razor template or an action.
    /// </summary>
    public class HtmlTemplate<T>
    {
        public string Html { get; set; }

        public Func<T, object> InlineTemplate { get; set; }

        public Action<T> Content { get; set; }

        public bool HasValue()
        {
            return Html.HasValue() || InlineTemplate != null || Content != null;
        }
    }
}
