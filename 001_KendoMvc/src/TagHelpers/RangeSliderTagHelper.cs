/*
 * Renders a range slider as a div holding two range inputs, one per selection end, plus a
 * RangeSlider initialization script. The script's options come from SerializeSettings and
 * SerializeEvents. ProcessAsync runs the child tags first so a tooltip child can set Tooltip, then
 * defers to the base class. WriteHtml fills in missing selection ends and the large step before
 * building the inputs, and SerializeSettings reads those same properties, so the defaults reach
 * the script only when WriteHtml has run before serialization.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-rangeslider&gt; tag: a div with the two range inputs and its script, the
    /// tooltip given by a nested slider-tooltip.
    /// </summary>
    [HtmlTargetElement("kendo-rangeslider")]
    [RestrictChildren("slider-tooltip")]
    public class RangeSliderTagHelper : TagHelperBase
    {
        public RangeSliderTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public RangeSliderTooltipSettingsTagHelper Tooltip { get; set; }

        public double? SelectionStart { get; set; }

        public double? SelectionEnd { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? SmallStep { get; set; }

        public double? LargeStep { get; set; }

        public SliderOrientation? Orientation { get; set; }

        public string TickPlacement { get; set; }

        public bool? Enabled { get; set; }

        public string LeftDragHandleTitle { get; set; }

        public string RightDragHandleTitle { get; set; }

        public string OnChange { get; set; }

        public string OnSlide { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The children run before the base processing, so Tooltip is in place when the
            // settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // Like the HTML helper: the selection spans the whole range unless set.
            SelectionStart ??= Min;
            // With Min 0, Max 100 and no selection, the inputs get values 0 and 100; an unset Min
            // leaves SelectionStart null.
            SelectionEnd ??= Max;
            // Without a LargeStep, it becomes SmallStep when that exceeds 5 and 5 otherwise:
            // SmallStep 10 gives 10, while SmallStep 2 or no SmallStep gives 5.
            if (!LargeStep.HasValue)
            {
                LargeStep = SmallStep.HasValue && SmallStep.Value > 5 ? SmallStep : 5;
            }

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Attributes.SetAttribute("id", Id);
            output.Content.Clear();
            // Input 0 carries the selection start and input 1 the selection end, in that order.
            output.Content.AppendHtml(Input(0, SelectionStart));
            output.Content.AppendHtml(Input(1, SelectionEnd));
        }

        private Microsoft.AspNetCore.Mvc.Rendering.TagBuilder Input(int index, double? value)
        {
            // Each input is a range input carrying only the bounds and step that are set, so unset
            // ones are simply absent from the markup.
            var attributes = new Dictionary<string, object> { { "type", "range" } };
            if (SmallStep.HasValue)
            {
                // Numbers are written with the invariant culture, so 0.5 stays 0.5 rather than
                // becoming 0,5 under a culture that uses a decimal comma.
                attributes["step"] = SmallStep.Value.ToString(CultureInfo.InvariantCulture);
            }

            if (Min.HasValue)
            {
                attributes["min"] = Min.Value.ToString(CultureInfo.InvariantCulture);
            }

            if (Max.HasValue)
            {
                attributes["max"] = Max.Value.ToString(CultureInfo.InvariantCulture);
            }

            if (value.HasValue)
            {
                attributes["value"] = value.Value.ToString(CultureInfo.InvariantCulture);
            }

            // The input name joins Name and the index, so Name price gives price[0] for the start
            // and price[1] for the end.
            var tag = Generator.GenerateTag("input", ViewContext, null, "{0}[{1}]".FormatWith(Name, index), attributes);
            // Self-closing render mode makes each input come out without a closing tag.
            tag.TagRenderMode = Microsoft.AspNetCore.Mvc.Rendering.TagRenderMode.SelfClosing;
            return tag;
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "RangeSlider", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnSlide.HasValue())
            {
                events["slide"] = CreateHandler(OnSlide);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Min.HasValue)
            {
                settings["min"] = Min;
            }

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            if (SmallStep.HasValue)
            {
                settings["smallStep"] = SmallStep;
            }

            if (LargeStep.HasValue)
            {
                settings["largeStep"] = LargeStep;
            }

            if (Orientation.HasValue)
            {
                settings["orientation"] = Orientation.Value.Serialize();
            }

            if (TickPlacement.HasValue())
            {
                settings["tickPlacement"] = TickPlacement;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (LeftDragHandleTitle.HasValue())
            {
                settings["leftDragHandleTitle"] = LeftDragHandleTitle;
            }

            if (RightDragHandleTitle.HasValue())
            {
                settings["rightDragHandleTitle"] = RightDragHandleTitle;
            }

            // The selection is written only as a pair: with Min 0 set and Max unset, SelectionEnd
            // stays null and neither key appears.
            if (SelectionStart.HasValue && SelectionEnd.HasValue)
            {
                settings["selectionStart"] = SelectionStart;
                settings["selectionEnd"] = SelectionEnd;
            }

            if (Tooltip != null)
            {
                // Templates are merged over the tooltip's own settings, so a template wins over a
                // setting with the same key, and the tooltip key is left out if both are empty.
                var tooltip = Tooltip.Serialize();
                foreach (var template in Tooltip.SerializeTemplates())
                {
                    tooltip[template.Key] = template.Value;
                }

                if (tooltip.Any())
                {
                    settings["tooltip"] = tooltip;
                }
            }

            return settings;
        }
    }
}
