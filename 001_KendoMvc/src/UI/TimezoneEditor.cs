/*
 * Renders a timezone editor in two parts. WriteHtml writes the markup produced by
 * TimezoneEditorHtmlBuilder. WriteInitializationScript writes the client start-up call named
 * "TimezoneEditor" for the widget's selector, using the options from Serialize.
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
    /// A timezone editor: picks a time zone from a list of zones.
    /// </summary>
    public class TimezoneEditor : WidgetBase, IFormEditor
    {
        public TimezoneEditor(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
        }

        public string Value { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // Copies Events into a new dictionary, so adding "value" below never changes the
            // widget's own Events collection.
            var json = new Dictionary<string, object>(Events);

            // When HasValue is false, "value" is left out and the client picks its own starting
            // zone.
            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The widget's own start-up call is written before whatever the base class adds.
            writer.Write(Initializer.Initialize(Selector, "TimezoneEditor", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder's markup goes out before the base output, so the element exists ahead of
            // anything the base writes.
            new TimezoneEditorHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
