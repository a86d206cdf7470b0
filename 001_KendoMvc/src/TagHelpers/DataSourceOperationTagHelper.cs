namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// One remote operation of a data source's transport (&lt;read&gt;, &lt;create&gt;,
    /// &lt;update&gt;, &lt;destroy&gt;): a URL, or an action and controller; the HTTP method, and
    /// the handler whose result is sent with the request.
    /// </summary>
    [HtmlTargetElement("read", ParentTag = "transport", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("create", ParentTag = "transport", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("update", ParentTag = "transport", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("destroy", ParentTag = "transport", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DataSourceOperationTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        [ViewContext]
        public ViewContext ViewContext { get; set; }

        public string Url { get; set; }

        public string Action { get; set; }

        public string Controller { get; set; }

        public string Type { get; set; }

        public string ContentType { get; set; }

        /// <summary>
        /// The name of the client function whose result is sent with the request.
        /// </summary>
        public string Data { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(DataSourceTransportSettingsTagHelper), out var parent))
            {
                ((DataSourceTransportSettingsTagHelper)parent).Operations[context.TagName] = this;
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var operation = new CrudOperation { Url = Url, Type = Type, ContentType = ContentType };

            if (string.IsNullOrEmpty(Url) && !string.IsNullOrEmpty(Action))
            {
                operation.Url = new UrlGenerator().Generate(ViewContext, Action, Controller, new RouteValueDictionary());
            }

            if (!string.IsNullOrEmpty(Data))
            {
                operation.Data = CreateHandler(Data);
            }

            return new Dictionary<string, object>(operation.ToJson());
        }
    }
}
