/*
 * Renders a timeline element and emits the script that starts the client Timeline with the options
 * that were set. Serialize writes the layout switches, the date format and an event template onto
 * the base class's dictionary, each only when given. It also adds the field names that say where
 * each record keeps its date, title, subtitle, description, images and actions. WriteHtml
 * delegates the markup to TimelineHtmlBuilder, typed by the record class T.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Timeline widget: its element and the client options that were set.
    /// </summary>
    public class Timeline<T> : WidgetBase where T : class
    {
        public Timeline(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            // Every option of this class is a nullable value or a string, so no settings objects
            // need creating here.
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public TimelineOrientation? Orientation { get; set; }

        public bool? AlternatingMode { get; set; }

        public bool? CollapsibleEvents { get; set; }

        public string DateFormat { get; set; }

        public bool? ShowDateLabels { get; set; }

        public bool? Navigatable { get; set; }

        public string DataDateField { get; set; }

        public string DataTitleField { get; set; }

        public string DataSubtitleField { get; set; }

        public string DataDescriptionField { get; set; }

        public string DataImagesField { get; set; }

        public string DataActionsField { get; set; }

        public string EventTemplate { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The options are serialized at this call, so all properties must be set before the
            // script is written.
            writer.Write(Initializer.Initialize(Selector, "Timeline", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Orientation.HasValue)
            {
                // The orientation is converted to its client name by its Serialize extension.
                settings["orientation"] = Orientation.Serialize();
            }
            if (AlternatingMode.HasValue)
            {
                // Boolean switches are written only when set, so false is sent but null is
                // omitted.
                settings["alternatingMode"] = AlternatingMode;
            }
            if (CollapsibleEvents.HasValue)
            {
                settings["collapsibleEvents"] = CollapsibleEvents;
            }
            if (DateFormat.HasValue())
            {
                settings["dateFormat"] = DateFormat;
            }
            if (ShowDateLabels.HasValue)
            {
                settings["showDateLabels"] = ShowDateLabels;
            }
            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }
            if (DataDateField.HasValue())
            {
                // Each data field name is passed to the client as given, one key per field.
                settings["dataDateField"] = DataDateField;
            }
            if (DataTitleField.HasValue())
            {
                settings["dataTitleField"] = DataTitleField;
            }
            if (DataSubtitleField.HasValue())
            {
                settings["dataSubtitleField"] = DataSubtitleField;
            }
            if (DataDescriptionField.HasValue())
            {
                settings["dataDescriptionField"] = DataDescriptionField;
            }
            if (DataImagesField.HasValue())
            {
                settings["dataImagesField"] = DataImagesField;
            }
            if (DataActionsField.HasValue())
            {
                settings["dataActionsField"] = DataActionsField;
            }
            if (EventTemplate.HasValue())
            {
                // The event template is sent as a string, not as a handler looked up by id.
                settings["eventTemplate"] = EventTemplate;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder produces the markup for this widget, and its output comes before the
            // base class's.
            new TimelineHtmlBuilder<T>(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
