/*
 * One scroll view page, holding HTML attributes and a content template that ScrollViewHtmlBuilder
 * renders into markup. Serialize adds nothing, so an item writes no JSON options.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Routing;

namespace Kendo.Mvc.UI
{
    public class ScrollViewItem : JsonObject
    {
        public ScrollViewItem()
        {
            this.HtmlAttributes = new RouteValueDictionary();
            this.Content = new HtmlTemplate();
        }

        public IDictionary<string, object> HtmlAttributes { get; private set; }

        public HtmlTemplate Content { get; private set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
        }
    }
}
