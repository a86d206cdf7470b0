/*
 * Renders a TreeMap as a div carrying the widget id and HTML attributes, then lets WidgetBase
 * write or defer the script. That script passes the options from Serialize to the client
 * initializer. Serialize starts from the base dictionary of event handlers and adds only the
 * settings that were given, so unset strings and an empty color list never reach the client.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The TreeMap widget: a div and the client options that were set; its tiles come from the data source.
    /// </summary>
    public class TreeMap : WidgetBase
    {
        public TreeMap(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // The data source exists from construction, so Serialize reads its members without a
            // null check.
            DataSource = new DataSource();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        public string Type { get; set; }

        public string Theme { get; set; }

        public string TextField { get; set; }

        public string ValueField { get; set; }

        public string ColorField { get; set; }

        public string[] Colors { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The selector carries an escaped hash inside a client template. The base method
            // writes nothing here, because WidgetBase's version is empty.
            writer.Write(Initializer.Initialize(Selector, "TreeMap", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            // A read URL or a custom type sends the full data source JSON. Otherwise only local
            // Data goes out, wrapped as {"data": ...}. With neither, no dataSource key is written.
            // For example, Read.Url "/tiles" gives ToJson(); no URL and Data set to a list gives
            // {"data": list}.
            if (!string.IsNullOrEmpty(DataSource.Transport.Read.Url) || DataSource.Type.GetValueOrDefault() == DataSourceType.Custom)
            {
                settings["dataSource"] = DataSource.ToJson();
            }
            else if (DataSource.Data != null)
            {
                settings["dataSource"] = new Dictionary<string, object> { { "data", DataSource.Data } };
            }
            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (Theme.HasValue())
            {
                settings["theme"] = Theme;
            }
            if (TextField.HasValue())
            {
                settings["textField"] = TextField;
            }
            if (ValueField.HasValue())
            {
                settings["valueField"] = ValueField;
            }
            if (ColorField.HasValue())
            {
                settings["colorField"] = ColorField;
            }
            // A null or empty array is omitted, so an empty colors list never overrides the
            // client's palette option.
            if (Colors != null && Colors.Any())
            {
                settings["colors"] = Colors;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            // This must follow the div. WidgetBase then writes the script block after the element,
            // or registers it with the request when initialization is deferred.
            base.WriteHtml(writer);
        }
    }
}
