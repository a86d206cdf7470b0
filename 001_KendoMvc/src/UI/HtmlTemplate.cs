namespace Kendo.Mvc.UI
{
    using System;
    using System.Text.Encodings.Web;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Html;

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

        /// <summary>
        /// Puts the content into the node: the HTML as is, or the output of the template or action
        /// when the node is written.
        /// </summary>
        public void Apply(IHtmlNode node)
        {
            if (Html.HasValue())
            {
                node.Html(Html);
            }
            else if (InlineTemplate != null)
            {
                node.Template(writer =>
                {
                    var output = InlineTemplate(null);

                    if (output is IHtmlContent content)
                    {
                        content.WriteTo(writer, HtmlEncoder.Default);
                    }
                    else if (output != null)
                    {
                        writer.Write(output);
                    }
                });
            }
            else if (Content != null)
            {
                node.Template(writer => Content());
            }
        }
    }
}
