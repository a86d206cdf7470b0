/*
 * Renders the Timeline tag as an empty div and builds the Timeline widget's initialization options
 * from the tag's attributes. ProcessAsync runs the child tags before the base class. WriteHtml
 * produces the div, and GetInitializationScript names the widget. SerializeSettings adds only the
 * options that were set, so the widget's own defaults cover the rest. The tag has no event
 * attributes, so SerializeEvents always returns an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the Timeline.
    /// </summary>
    [HtmlTargetElement("kendo-timeline")]
    public class TimelineTagHelper : TagHelperBase
    {
        /// <summary>
        /// The attribute names drop the "data" prefix, but the option keys keep it. For example,
        /// images-field="photos" becomes "dataImagesField": "photos".
        /// </summary>
        [HtmlAttributeName("images-field")]
        public string DataImagesField { get; set; }

        [HtmlAttributeName("actions-field")]
        public string DataActionsField { get; set; }

        public string EventTemplate { get; set; }

        public bool? Navigatable { get; set; }

        public TimelineTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public TimelineOrientation? Orientation { get; set; }

        public bool? AlternatingMode { get; set; }

        public bool? CollapsibleEvents { get; set; }

        public string DateFormat { get; set; }

        public bool? ShowDateLabels { get; set; }

        [HtmlAttributeName("date-field")]
        public string DataDateField { get; set; }

        [HtmlAttributeName("title-field")]
        public string DataTitleField { get; set; }

        [HtmlAttributeName("subtitle-field")]
        public string DataSubtitleField { get; set; }

        [HtmlAttributeName("description-field")]
        public string DataDescriptionField { get; set; }


        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            // The base class runs only after the child content has been awaited.
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The div gets its id and name from the generator, which works from Id, Name and an
            // empty attribute set.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Any markup from the child tags is cleared, so the div is empty when the client
            // script builds the timeline.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Timeline", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // No event handlers are exposed for the timeline, so the result is always empty.
            var events = new Dictionary<string, object>();


            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Options are added on top of the base settings, so a key set here replaces a base key
            // of the same name.
            var settings = base.SerializeSettings();

            if (Orientation.HasValue)
            {
                // The orientation is stored in its serialized form, not as the raw enum.
                settings["orientation"] = Orientation.Serialize();
            }

            if (AlternatingMode.HasValue)
            {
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

            // Each field option names a member of the data items that the widget reads for that
            // part of an event.
            if (DataDateField.HasValue())
            {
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
                // The template text is passed through unchanged.
                settings["eventTemplate"] = EventTemplate;
            }

            // Navigatable is the last option checked. Unlike the string options, each boolean here
            // is written whenever it is set, including when it is false.
            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }

            return settings;
        }
    }
}
