/*
 * Collects the notes element of one series-item, whose only own option is a position. It attaches
 * itself as the series' Notes through the ChartSeriesTagHelper in context.Items. Label is filled
 * when the nested label element registers itself, and Icon is set by code, never from attributes.
 * Serialize writes position, then icon, then label, adding a nested part only when it is
 * non-empty. Notes with nothing set therefore yield an empty dictionary, which the series leaves
 * out.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The notes of a series. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("notes", ParentTag = "series-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesNotesSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesTagHelper);

            // A repeated notes element in the same series replaces the earlier one.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesTagHelper).Notes = this;
            }
        }

        public ChartNotePosition? Position { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesNotesIconSettingsTagHelper Icon { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesNotesLabelSettingsTagHelper Label { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            // Icon and Label are checked separately, so either one can be written without the
            // other.
            if (Icon != null)
            {
                var iconSettings = Icon.Serialize();

                if (iconSettings.Any())
                {
                    result["icon"] = iconSettings;
                }
            }

            if (Label != null)
            {
                var labelSettings = Label.Serialize();

                // Example: a label with only visible false gives { "label": { "visible": false }
                // }, with no position key if Position is null.
                if (labelSettings.Any())
                {
                    result["label"] = labelSettings;
                }
            }

            return result;
        }
    }
}
