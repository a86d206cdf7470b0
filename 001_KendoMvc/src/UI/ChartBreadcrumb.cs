/*
 * Server-side wrapper for a chart breadcrumb widget. It holds the target chart id and the root
 * item settings, and renders its markup through ChartBreadcrumbHtmlBuilder. It also writes a
 * client initialization script whose options come from Serialize. The root item settings become a
 * nested JSON object that appears only when at least one of its values is set.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.IO;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    public class ChartBreadcrumb : WidgetBase
    {
        public ChartBreadcrumb(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // RootItem starts as an empty settings object so Serialize can call ToJson on it
            // directly; with nothing set, Serialize adds no rootItem key.
            RootItem = new ChartBreadcrumbRootItemSettings();
        }
        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The Id of the a kendo chart component.
        /// </summary>
        public string Chart { get; set; }
        public ChartBreadcrumbRootItemSettings RootItem { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The script options are built by Serialize at this moment, so every property must be
            // set before the initialization script is written.
            writer.Write(Initializer.Initialize(Selector, "ChartBreadcrumb", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new ChartBreadcrumbHtmlBuilder(this).Build()
                .WriteTo(writer);

            base.WriteHtml(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // The options start as a copy of Events, so handlers and options share one dictionary,
            // and an option key such as chart would overwrite an event with the same name.
            var json = new Dictionary<string, object>(Events);

            if (Chart.HasValue())
            {
                json["chart"] = Chart;
            }

            IDictionary<string, object> dictionary = RootItem.ToJson();

            // An empty root item dictionary is dropped so that no empty rootItem object is
            // emitted.
            if (dictionary.Any())
            {
                json["rootItem"] = dictionary;
            }

            return json;
        }
    }

    public class ChartBreadcrumbRootItemSettings : JsonObject
    {
        public ChartBreadcrumbRootItemSettings()
        {
        }

        public bool? Encoded { get; set; }

        public string Type { get; set; }

        public string Href { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public string ItemClass { get; set; }

        public string LinkClass { get; set; }

        public string IconClass { get; set; }

        public bool? ShowIcon { get; set; }

        public bool? ShowText { get; set; }

        /// <summary>
        /// Each option is written under its camelCase client name only when set. Nullable bools are
        /// checked only with HasValue, so false still goes through: ShowIcon = false yields
        /// showIcon: false, while null leaves the key out.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Encoded.HasValue)
            {
                json["encoded"] = Encoded;
            }

            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Href.HasValue())
            {
                json["href"] = Href;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            if (ItemClass.HasValue())
            {
                json["itemClass"] = ItemClass;
            }

            if (LinkClass.HasValue())
            {
                json["linkClass"] = LinkClass;
            }

            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }

            if (ShowIcon.HasValue)
            {
                json["showIcon"] = ShowIcon;
            }

            if (ShowText.HasValue)
            {
                json["showText"] = ShowText;
            }
        }
    }
}
