/*
 * Renders a stepper as an empty div and builds the script that initializes the client Stepper.
 * ProcessAsync awaits the children first, so the steps tag can set Steps before serialization, and
 * then hands off to the base processing. SerializeSettings adds each option only when it was
 * given. It turns Steps into one dictionary per step, in collection order.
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
    /// The tag helper of the Stepper: an element and its steps.
    /// </summary>
    [HtmlTargetElement("kendo-stepper")]
    public class StepperTagHelper : TagHelperBase
    {
        public StepperTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public bool? Indicator { get; set; }

        public bool? Label { get; set; }

        public bool? Linear { get; set; }

        public bool? SelectOnFocus { get; set; }

        public StepperOrientationType? Orientation { get; set; }

        [HtmlAttributeNotBound]
        public StepperStepsTagHelper Steps { get; set; }

        public string OnActivate { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // Only the attributes of the generated tag are used. They are merged onto the output
            // div below, and no extra attributes are passed.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // The child markup is cleared; the steps contribute only through their serialized
            // settings.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Stepper", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Handlers are registered only when given, so with neither set the events dictionary
            // stays empty.
            if (OnActivate.HasValue())
            {
                events["activate"] = CreateHandler(OnActivate);
            }

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // The nullable booleans are written as given, so setting linear to false still writes
            // linear: false, while leaving it unset omits the key.
            if (Indicator.HasValue)
            {
                settings["indicator"] = Indicator;
            }

            if (Label.HasValue)
            {
                settings["label"] = Label;
            }

            if (Linear.HasValue)
            {
                settings["linear"] = Linear;
            }

            if (SelectOnFocus.HasValue)
            {
                settings["selectOnFocus"] = SelectOnFocus;
            }

            if (Orientation.HasValue)
            {
                settings["orientation"] = Orientation.Serialize();
            }

            // An absent or empty steps tag leaves the steps key out rather than writing an empty
            // list.
            if (Steps != null && Steps.Any())
            {
                settings["steps"] = Steps.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
