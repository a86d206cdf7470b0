/*
 * Serializes the label of a series' notes, the tag nested in a notes element, into an options
 * dictionary. It attaches itself as Label on the ChartSeriesNotesSettingsTagHelper kept in
 * context.Items. The text options (background, color, font, format and template) are copied as raw
 * strings. Position is an enum passed through its Serialize extension, and rotation and visibility
 * are copied when set. The notes helper writes this result under "label" only when it holds at
 * least one entry.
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
    /// The label of the notes of a series. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("chart-series-notes-label", ParentTag = "notes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesNotesLabelSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesNotesSettingsTagHelper);

            // Without a notes helper in the shared items, the label is dropped without error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesNotesSettingsTagHelper).Label = this;
            }
        }

        public string Background { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Format { get; set; }

        public string Template { get; set; }

        public ChartNoteLabelPosition? Position { get; set; }

        public double? Rotation { get; set; }

        public bool? Visible { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesNotesLabelBorderSettingsTagHelper Border { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Font.HasValue())
            {
                result["font"] = Font;
            }

            // Format and Template are stored verbatim; this method does no validation of their
            // content.
            if (Format.HasValue())
            {
                result["format"] = Format;
            }

            if (Template.HasValue())
            {
                result["template"] = Template;
            }

            // Position uses ChartNoteLabelPosition, a different enum from the ChartNotePosition
            // used by the notes element itself.
            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            // Rotation = 0 is written as "rotation": 0; only null omits it.
            if (Rotation.HasValue)
            {
                result["rotation"] = Rotation;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Border != null)
            {
                var borderSettings = Border.Serialize();

                // An attribute-less border nested in the label adds no "border" key.
                if (borderSettings.Any())
                {
                    result["border"] = borderSettings;
                }
            }

            return result;
        }
    }
}
