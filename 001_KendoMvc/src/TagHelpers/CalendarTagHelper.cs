/*
 * Renders a Calendar as a div and builds its initialization options. The child tags run during
 * ProcessAsync, nested month settings are read from Month, and the other options come straight
 * from attributes. The options, together with events from the handler names, are turned into the
 * script through Serialize.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-calendar&gt; tag: a div and its Calendar script.
    /// </summary>
    [HtmlTargetElement("kendo-calendar")]
    public class CalendarTagHelper : TagHelperBase
    {
        public CalendarTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Not bound from an attribute and null unless assigned. It is written under "month" only
        /// when it serializes to at least one key.
        /// </summary>
        [HtmlAttributeNotBound]
        public CalendarMonthSettingsTagHelper Month { get; set; }

        /// <summary>
        /// Value, Min and Max are stored in the options as DateTime objects rather than as
        /// preformatted strings.
        /// </summary>
        public DateTime? Value { get; set; }

        public DateTime? Min { get; set; }

        public DateTime? Max { get; set; }

        public CalendarView? Start { get; set; }

        public CalendarView? Depth { get; set; }

        public string Footer { get; set; }

        public string Culture { get; set; }

        public bool? WeekNumber { get; set; }

        public string OnChange { get; set; }

        public string OnNavigate { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// GenerateId runs first so Id is available for the tag. An empty attribute dictionary is
        /// passed, so no extra attributes are added here.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Calendar", Serialize());
        }

        /// <summary>
        /// Change and navigate are the only events mapped, and each is added only when a handler
        /// name is set.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnNavigate.HasValue())
            {
                events["navigate"] = CreateHandler(OnNavigate);
            }

            return events;
        }

        /// <summary>
        /// Starts from the base settings and adds each option only when it is set. Example: Start
        /// and WeekNumber=true add the start and weekNumber keys, while an unset Depth leaves depth
        /// out.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Month != null)
            {
                var month = Month.Serialize();
                if (month.Any())
                {
                    settings["month"] = month;
                }
            }

            if (Value.HasValue)
            {
                settings["value"] = Value;
            }

            if (Min.HasValue)
            {
                settings["min"] = Min;
            }

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            // Start and Depth call Serialize on the underlying enum value, which is reachable only
            // after the HasValue check.
            if (Start.HasValue)
            {
                settings["start"] = Start.Value.Serialize();
            }

            if (Depth.HasValue)
            {
                settings["depth"] = Depth.Value.Serialize();
            }

            if (Footer.HasValue())
            {
                settings["footer"] = Footer;
            }

            if (Culture.HasValue())
            {
                settings["culture"] = Culture;
            }

            if (WeekNumber.HasValue)
            {
                settings["weekNumber"] = WeekNumber;
            }

            return settings;
        }
    }
}
