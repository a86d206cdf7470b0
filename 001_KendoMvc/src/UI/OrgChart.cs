/*
 * Renders the OrgChart widget as markup from OrgChartHtmlBuilder and writes a client script whose
 * options come from its data source and the few settings that were set. The constructor creates a
 * DataSource bound to the model type T. Serialize chooses between the full data-source
 * configuration, a data-only object, or none. Editable and GroupField are then added only when
 * set.
 */
using System.Collections.Generic;
using System.IO;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The OrgChart widget: a div and the client options that were set; its nodes come from the data source.
    /// </summary>
    public class OrgChart<T> : WidgetBase where T : class
    {
        public OrgChart(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // The DataSource is created here with a private setter, so Serialize can read its
            // Transport and Data without checking for null.
            DataSource = new DataSource();
            // Binding the model type lets the data source describe T's fields.
            DataSource.ModelType(typeof(T));
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        public bool? Editable { get; set; }

        public string GroupField { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "OrgChart", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            // A read URL or a custom data source type needs the full configuration, so
            // DataSource.ToJson is written whole.
            if (!string.IsNullOrEmpty(DataSource.Transport.Read.Url) || DataSource.Type.GetValueOrDefault() == DataSourceType.Custom)
            {
                settings["dataSource"] = DataSource.ToJson();
            }
            else if (DataSource.Data != null)
            {
                // Without a read URL or a custom type, only the local Data is sent, as {data:
                // ...}; when Data is also null, no "dataSource" key is written at all.
                settings["dataSource"] = new Dictionary<string, object> { { "data", DataSource.Data } };
            }
            if (Editable.HasValue)
            {
                settings["editable"] = Editable;
            }
            if (GroupField.HasValue())
            {
                settings["groupField"] = GroupField;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new OrgChartHtmlBuilder<T>(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
