/*
 * Configures a client pager and renders it as an empty div plus an initialization script. A view
 * sets the nullable options. WriteHtml writes the div with the widget's id, and
 * WriteInitializationScript passes the widget name and the dictionary built by Serialize to the
 * initializer for the widget's selector. Each option left null is kept out of that dictionary, so
 * the client falls back to its own default.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// A pager bound to a data source on the page, given by its JavaScript variable name.
    /// </summary>
    public class Pager : WidgetBase
    {
        public Pager(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string DataSource { get; set; }

        public bool? AutoBind { get; set; }

        public int? ButtonCount { get; set; }

        public bool? Info { get; set; }

        public bool? Input { get; set; }

        public bool? Numeric { get; set; }

        public bool? PreviousNext { get; set; }

        public bool? Refresh { get; set; }

        public bool? Responsive { get; set; }

        public bool? Navigatable { get; set; }

        public ComponentSize? Size { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Pager", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Event handlers first, then each option that is set; unset options leave their key out.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (DataSource.HasValue())
            {
                // The name goes in wrapped in a ClientHandlerDescriptor rather than as a bare
                // string, the same way the pivot widgets in this document pass a data source named
                // on the page.
                json["dataSource"] = new ClientHandlerDescriptor { HandlerName = DataSource };
            }

            if (AutoBind.HasValue)
            {
                json["autoBind"] = AutoBind;
            }

            if (ButtonCount.HasValue)
            {
                json["buttonCount"] = ButtonCount;
            }

            // Unlike PageableSettings, which writes only values that differ from its defaults, any
            // value set here is written: Info = true still gives info: true, and Info = false
            // gives info: false.
            if (Info.HasValue)
            {
                json["info"] = Info;
            }

            if (Input.HasValue)
            {
                json["input"] = Input;
            }

            if (Numeric.HasValue)
            {
                json["numeric"] = Numeric;
            }

            if (PreviousNext.HasValue)
            {
                json["previousNext"] = PreviousNext;
            }

            if (Refresh.HasValue)
            {
                json["refresh"] = Refresh;
            }

            if (Responsive.HasValue)
            {
                json["responsive"] = Responsive;
            }

            if (Navigatable.HasValue)
            {
                json["navigatable"] = Navigatable;
            }

            if (Size.HasValue)
            {
                // The enum is written through its Serialize extension rather than as the enum
                // value itself.
                json["size"] = Size.Value.Serialize();
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            html.WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
