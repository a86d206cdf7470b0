/*
 * Builds the options of the client DateRangePicker and renders its container. Serialize gathers
 * each setting that was given into one dictionary, WriteInitializationScript passes it to the
 * initializer under the widget name, and WriteHtml leaves the markup to
 * DateRangePickerHtmlBuilder. Unlike the single pickers it keeps no value of its own; StartField
 * and EndField are passed through as options. Month settings and month templates are merged into
 * one "month" object before they are sent.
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
    /// A picker of a date range: a start and an end input with one popup calendar.
    /// </summary>
    public class DateRangePicker : WidgetBase, IFormEditor
    {
        public DateRangePicker(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            // The nested settings are created up front with private setters, so Serialize calls
            // them without null checks; Range, by contrast, is sent only when assigned.
            UrlGenerator = urlGenerator;
            Month = new DateRangePickerMonthSettings();
            MonthTemplate = new DateRangePickerMonthTemplateSettings();
            Messages = new DateRangePickerMessagesSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DateTime? Min { get; set; }

        public DateTime? Max { get; set; }

        public string Format { get; set; }

        public string Culture { get; set; }

        public CalendarView? Start { get; set; }

        public CalendarView? Depth { get; set; }

        public string Footer { get; set; }

        public string StartField { get; set; }

        public string EndField { get; set; }

        public MultiViewCalendarRangeSettings Range { get; set; }

        public bool? Labels { get; set; }

        public bool? AutoClose { get; set; }

        public bool? Readonly { get; set; }

        public AdaptiveMode? AdaptiveMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public DateRangePickerMonthSettings Month { get; private set; }

        public DateRangePickerMonthTemplateSettings MonthTemplate { get; private set; }

        public DateRangePickerMessagesSettings Messages { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // Begins with a copy of the Events entries, so handler keys and option keys end up in
            // one dictionary and an option with the same key as an event replaces it.
            var json = new Dictionary<string, object>(Events);

            if (Min.HasValue)
            {
                json["min"] = Min;
            }

            if (Max.HasValue)
            {
                json["max"] = Max;
            }

            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            if (Culture.HasValue())
            {
                json["culture"] = Culture;
            }

            if (Start.HasValue)
            {
                json["start"] = Start.Value.Serialize();
            }

            if (Depth.HasValue)
            {
                json["depth"] = Depth.Value.Serialize();
            }

            if (Footer.HasValue())
            {
                json["footer"] = Footer;
            }

            if (StartField.HasValue())
            {
                json["startField"] = StartField;
            }

            if (EndField.HasValue())
            {
                json["endField"] = EndField;
            }

            if (Labels.HasValue)
            {
                json["labels"] = Labels;
            }

            if (AutoClose.HasValue)
            {
                json["autoClose"] = AutoClose;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (AdaptiveMode.HasValue)
            {
                json["adaptiveMode"] = AdaptiveMode.Value.Serialize();
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Value.Serialize();
            }

            var month = Month.ToJson();

            // The month templates join the month settings; a template given both ways wins.
            foreach (var template in MonthTemplate.Serialize())
            {
                // For example, with a content template set in Month and ContentId set to
                // "cellTemplate", month["content"] ends up as a handler that reads
                // jQuery('#cellTemplate').html().
                month[template.Key] = template.Value;
            }

            // An empty merged dictionary means neither source set anything, so no month key is
            // sent.
            if (month.Any())
            {
                json["month"] = month;
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            if (Range != null)
            {
                // Range is serialized whenever it is not null, whatever its own values hold.
                json["range"] = Range.Serialize();
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs here at render time, so every setting must be in place before the
            // initialization script is written.
            writer.Write(Initializer.Initialize(Selector, "DateRangePicker", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The markup comes from DateRangePickerHtmlBuilder with a div as its root element.
            new DateRangePickerHtmlBuilder(this).Build("div").WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
