/*
 * Represents a calendar widget that shows several views at once. On the server it renders a div
 * with the widget id and writes a script that initializes the client MultiViewCalendar with the
 * options from Serialize. Serialize adds each scalar option only when set, then adds the range and
 * month objects only when they are not empty. The month object is the month settings merged with
 * the month templates.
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
    /// A calendar showing several months side by side; selects a date, dates or a range.
    /// </summary>
    public class MultiViewCalendar : WidgetBase, IFormEditor
    {
        public MultiViewCalendar(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Range = new MultiViewCalendarRangeSettings();
            Month = new MultiViewCalendarMonthSettings();
            // Only the month template settings get a reference back to this calendar; the range
            // and month settings are created without one.
            MonthTemplate = new MultiViewCalendarMonthTemplateSettings { MultiViewCalendar = this };
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DateTime? Value { get; set; }

        public DateTime? Min { get; set; }

        public DateTime? Max { get; set; }

        public CalendarView? Start { get; set; }

        public CalendarView? Depth { get; set; }

        public string Footer { get; set; }

        public string Culture { get; set; }

        public bool? WeekNumber { get; set; }

        public bool? ShowOtherMonthDays { get; set; }

        public string Selectable { get; set; }

        public int? Views { get; set; }

        public MultiViewCalendarRangeSettings Range { get; private set; }

        public MultiViewCalendarMonthSettings Month { get; private set; }

        public MultiViewCalendarMonthTemplateSettings MonthTemplate { get; private set; }

        /// <summary>
        /// The prefix of the template ids its month templates read from the page.
        /// </summary>
        public string IdPrefix
        {
            // Inside a client template a bare # would be read as template syntax, so it is escaped
            // as \# there. Elsewhere selectors use a plain #.
            get { return IsInClientTemplate ? "\\#" : "#"; }
        }

        public override IDictionary<string, object> Serialize()
        {
            // The dictionary is a copy of Events rather than the result of base.Serialize. Event
            // handlers are therefore included, and adding options here leaves Events itself
            // unchanged.
            var json = new Dictionary<string, object>(Events);

            if (Value.HasValue)
            {
                json["value"] = Value;
            }

            if (Min.HasValue)
            {
                json["min"] = Min;
            }

            if (Max.HasValue)
            {
                json["max"] = Max;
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

            if (Culture.HasValue())
            {
                json["culture"] = Culture;
            }

            if (WeekNumber.HasValue)
            {
                json["weekNumber"] = WeekNumber;
            }

            if (ShowOtherMonthDays.HasValue)
            {
                json["showOtherMonthDays"] = ShowOtherMonthDays;
            }

            if (Selectable.HasValue())
            {
                json["selectable"] = Selectable;
            }

            if (Views.HasValue)
            {
                json["views"] = Views;
            }

            var range = Range.Serialize();
            if (range.Any())
            {
                json["range"] = range;
            }

            var month = Month.Serialize();

            // The month templates join the month settings; a template given both ways wins.
            foreach (var template in MonthTemplate.Serialize())
            {
                // For example, if Month yields content "A" and the templates also yield content,
                // the template value replaces "A". Keys that only one side has are kept.
                month[template.Key] = template.Value;
            }

            // When neither month settings nor templates were set, the merge is empty and the month
            // key is left out.
            if (month.Any())
            {
                json["month"] = month;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize is called as the script is written, so every option set up to this point
            // is included.
            writer.Write(Initializer.Initialize(Selector, "MultiViewCalendar", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div").Attribute("id", Id).Attributes(HtmlAttributes).WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
