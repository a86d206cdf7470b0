/*
 * Renders a calendar as an empty div carrying the widget id and HTML attributes, then writes a
 * client script that initializes it with the options Serialize gathers. Serialize starts from the
 * event handlers and adds each option only when it is set. It turns enums into text and nests the
 * month template and parent-view titles when they hold anything. The constructor creates the month
 * template and parent-view settings, so Serialize can read them without null checks.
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
    /// A calendar showing a month (or year, decade, century) to select dates from.
    /// </summary>
    public class Calendar : WidgetBase, IFormEditor
    {
        public Calendar(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            MonthTemplate = new MonthTemplate();
            ParentViewsMessages = new CalendarMessagesParentViewsSettings();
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

        public string ComponentType { get; set; }

        public ComponentSize? Size { get; set; }

        public MonthTemplate MonthTemplate { get; private set; }

        public CalendarMessagesParentViewsSettings ParentViewsMessages { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of the Events entries; a later option key with the same name
            // replaces that event entry.
            var json = new Dictionary<string, object>(Events);

            if (Value.HasValue)
            {
                // The nullable is boxed as its DateTime, so the dictionary holds the date itself.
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
                // Start and Depth are written through their Serialize extension rather than as the
                // enum value itself.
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

            // Selectable is passed through as text; any string that HasValue accepts is sent
            // unchanged.
            if (Selectable.HasValue())
            {
                json["selectable"] = Selectable;
            }

            if (ComponentType.HasValue())
            {
                json["componentType"] = ComponentType;
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Value.Serialize();
            }

            var month = MonthTemplate.ToJson();
            // An empty month template is left out rather than sent as an empty object.
            if (month.Any())
            {
                json["month"] = month;
            }

            var parentViews = ParentViewsMessages.ToJson();
            if (parentViews.Any())
            {
                // The titles are nested one level down; for example Year = "Years" yields
                // messages: { parentViews: { year: "Years" } }.
                json["messages"] = new Dictionary<string, object> { { "parentViews", parentViews } };
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The initializer script is written before the base class writes its own output.
            writer.Write(Initializer.Initialize(Selector, "Calendar", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div").Attribute("id", Id).Attributes(HtmlAttributes).WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
