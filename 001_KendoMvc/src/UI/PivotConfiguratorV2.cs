/*
 * Configures the second pivot configurator and writes its markup and initialization script. Unlike
 * PivotConfigurator, sorting here is a single nullable flag rather than a settings object, and it
 * adds navigatable and orientation options. Its markup comes from PivotConfiguratorV2HtmlBuilder
 * instead of a bare div. Serialize keeps every null or unset option out of the dictionary.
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
    /// The configurator of a pivot grid (second version): its fields, filtering and sorting.
    /// </summary>
    public class PivotConfiguratorV2 : WidgetBase
    {
        public PivotConfiguratorV2(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string DataSource { get; set; }

        public bool? Filterable { get; set; }

        public bool? Sortable { get; set; }

        public bool? Navigatable { get; set; }

        public string Orientation { get; set; }

        public string Height { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "PivotConfiguratorV2", Serialize()));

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
                // The data source is named, not configured: the name is wrapped in a
                // ClientHandlerDescriptor, as the Pager does.
                json["dataSource"] = new ClientHandlerDescriptor { HandlerName = DataSource };
            }

            if (Filterable.HasValue)
            {
                json["filterable"] = Filterable;
            }

            if (Sortable.HasValue)
            {
                // Sortable = false is written as false; only null leaves the key out.
                json["sortable"] = Sortable;
            }

            if (Navigatable.HasValue)
            {
                json["navigatable"] = Navigatable;
            }

            if (Orientation.HasValue())
            {
                // Orientation and Height are strings passed through as given; nothing here checks
                // their values.
                json["orientation"] = Orientation;
            }

            if (Height.HasValue())
            {
                json["height"] = Height;
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new PivotConfiguratorV2HtmlBuilder(this).Build();

            html.WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
