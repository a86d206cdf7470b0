/*
 * Configures the Editor widget. Serialize builds client options from the events and the encoded,
 * placeholder, resizable and tools settings, and WriteInitializationScript passes them to the
 * JavaScript initializer as "Editor". WriteHtml writes the content into the element itself: a
 * textarea by default, or a div when Tag is "div".
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A rich text editor over a textarea holding the HTML value.
    /// </summary>
    public class Editor : WidgetBase, IFormEditor
    {
        public Editor(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Tools = new List<IEditorTool>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Value { get; set; }

        public bool? Encoded { get; set; }

        public string Placeholder { get; set; }

        public bool? Resizable { get; set; }

        public string Tag { get; set; }

        public IList<IEditorTool> Tools { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            if (Encoded.HasValue)
            {
                json["encoded"] = Encoded;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Resizable.HasValue)
            {
                json["resizable"] = Resizable;
            }

            if (Tools.Any())
            {
                // Tools that are JsonObject settings serialize to their full dictionary, while any
                // other tool is sent by its Name alone, so the list can mix objects and strings.
                json["tools"] = Tools.Select(tool => tool is JsonObject settings ? (object)settings.ToJson() : tool.Name);
            }

            // The value travels in the element; the client reads it from there.

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Editor", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // Any Tag other than exactly "div" yields a textarea. In a div, the value is inserted
            // as markup. In a textarea it is HTML-encoded first, so "<b>x</b>" becomes
            // "&lt;b&gt;x&lt;/b&gt;" and shows as text content. A null value becomes an empty
            // string.
            new HtmlElement(Tag == "div" ? "div" : "textarea")
                .Attributes(new { name = Name, id = Id })
                .Html(Tag == "div" ? (this.GetValue<string>(Value) ?? string.Empty) : System.Net.WebUtility.HtmlEncode(this.GetValue<string>(Value) ?? string.Empty))
                .Attributes(this.GetUnobtrusiveValidationAttributes())
                .Attributes(HtmlAttributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
