/*
 * Configures a client Filter widget and writes both its HTML and the script that initializes it.
 * Serialize starts from the base class's options and adds only the settings that were given,
 * nesting each field's JSON and the message and operator texts. WriteInitializationScript passes
 * that map to the initializer under the name "Filter", and WriteHtml renders the element through
 * FilterHtmlBuilder before the base output.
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
    /// Builds filter expressions over its fields and applies them to a data source on the page.
    /// </summary>
    public class Filter<T> : WidgetBase
    {
        public Filter(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Fields = new List<FilterField<T>>();
            Messages = new FilterMessagesSettings();
            Operators = new FilterOperatorsSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The JavaScript name of the data source the filter applies to.
        /// </summary>
        public string DataSourceId { get; set; }

        public bool? ApplyButton { get; set; }

        public bool? ExpressionPreview { get; set; }

        public string MainLogic { get; set; }

        public List<FilterField<T>> Fields { get; private set; }

        public FilterMessagesSettings Messages { get; private set; }

        public FilterOperatorsSettings Operators { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Filter", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (DataSourceId.HasValue())
            {
                // The data source is given by name and wrapped in a ClientHandlerDescriptor, so it
                // is stored as a handler reference rather than as a plain string value.
                json["dataSource"] = new ClientHandlerDescriptor { HandlerName = DataSourceId };
            }

            if (ApplyButton.HasValue)
            {
                json["applyButton"] = ApplyButton;
            }

            if (ExpressionPreview.HasValue)
            {
                json["expressionPreview"] = ExpressionPreview;
            }

            if (MainLogic.HasValue())
            {
                json["mainLogic"] = MainLogic;
            }

            if (Fields.Any())
            {
                // Each field becomes its own map through ToJson, and the maps are collected into a
                // list in the order the fields were added. An empty Fields list writes no "fields"
                // key.
                json["fields"] = Fields.Select(field => field.ToJson()).ToList();
            }

            // Messages and Operators are created in the constructor and assigned nowhere else, so
            // they are not null here. Their maps are nested only when they are non-empty.
            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            var operators = Operators.ToJson();
            if (operators.Any())
            {
                json["operators"] = operators;
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new FilterHtmlBuilder<T>(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
