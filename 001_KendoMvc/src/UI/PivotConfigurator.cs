/*
 * Configures a pivot configurator and renders an empty div for it. Serialize builds the client
 * options from the set properties and the sortable settings, and WriteInitializationScript hands
 * them with the widget name to the initializer for the widget's selector.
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
    /// The configurator of a pivot grid: its fields, filtering and sorting.
    /// </summary>
    public class PivotConfigurator : WidgetBase
    {
        public PivotConfigurator(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Sortable starts non-null so Serialize can call ToJson on it without a check; it can
            // only be replaced inside this class.
            Sortable = new PivotConfiguratorSortableSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string DataSource { get; set; }

        public bool? Filterable { get; set; }

        public string Height { get; set; }

        public PivotConfiguratorSortableSettings Sortable { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "PivotConfigurator", Serialize()));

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
                json["dataSource"] = new ClientHandlerDescriptor { HandlerName = DataSource };
            }

            if (Filterable.HasValue)
            {
                // Filterable is nullable: false is written as false, and only null leaves the key
                // out.
                json["filterable"] = Filterable;
            }

            if (Height.HasValue())
            {
                json["height"] = Height;
            }

            var sortable = Sortable.ToJson();
            // An empty sortable object is left out: with AllowUnsort unset,
            // PivotConfiguratorSortableSettings writes nothing, so no sortable key appears; with
            // AllowUnsort = false it gives sortable: { allowUnsort: false }.
            if (sortable.Any())
            {
                json["sortable"] = sortable;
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
