/*
 * Collects the default label options for series and assigns itself to the Labels property of the
 * series-defaults helper found in the shared context items. Text options such as format and
 * template are passed on as strings. Visible is written only when set, so false can turn labels
 * off explicitly. The To part is not bound from attributes and goes under the to key only when its
 * Serialize returns keys.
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
    /// The labels every series of the chart starts from. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("labels", ParentTag = "series-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsLabelsSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesDefaultsSettingsTagHelper);

            // Assignment replaces any labels tag assigned earlier under the same series-defaults
            // helper.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesDefaultsSettingsTagHelper).Labels = this;
            }
        }

        public string Background { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Format { get; set; }

        /// <summary>
        /// Position, Format and Template are copied as raw text, and nothing here checks what they
        /// contain.
        /// </summary>
        public string Position { get; set; }

        public string Template { get; set; }

        public bool? Visible { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLabelsToSettingsTagHelper To { get; set; }

        /// <summary>
        /// Only strings with a value and nullable options that are set get a key, so a labels tag
        /// with no attributes and no to child serializes to an empty dictionary.
        /// </summary>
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

            if (Format.HasValue())
            {
                result["format"] = Format;
            }

            if (Position.HasValue())
            {
                result["position"] = Position;
            }

            if (Template.HasValue())
            {
                result["template"] = Template;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // The to part is nested only when it has at least one key.
            if (To != null)
            {
                var toSettings = To.Serialize();

                if (toSettings.Any())
                {
                    result["to"] = toSettings;
                }
            }

            return result;
        }
    }
}
