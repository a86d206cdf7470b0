/*
 * Gathers the label options of one y axis and attaches itself as Labels of the enclosing
 * ChartYAxisTagHelper. Serialize writes each of the five strings when HasValue() accepts it, and
 * each of the four nullable values when HasValue is true. An empty result means nothing was set.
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
    /// The labels of a y axis. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("labels", ParentTag = "y-axis-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartYAxisLabelsSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers only when a ChartYAxisTagHelper is stored under its type in context.Items.
        /// Otherwise these labels are not attached to any axis.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartYAxisTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartYAxisTagHelper).Labels = this;
            }
        }

        public string Background { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Format { get; set; }

        /// <summary>
        /// Written as a plain string under template. Nothing here parses or checks it, and the same
        /// holds for format.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Nullable, so mirror="false" is still written as false instead of being dropped.
        /// </summary>
        public bool? Mirror { get; set; }

        /// <summary>
        /// Skip and Step take any double bound from the attribute. No range is enforced, so a
        /// negative or fractional value is written as given.
        /// </summary>
        public double? Skip { get; set; }

        public double? Step { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// Example: format="{0:N0}" and step="2" give {"format": "{0:N0}", "step": 2}. All other
        /// keys are absent.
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

            if (Template.HasValue())
            {
                result["template"] = Template;
            }

            if (Mirror.HasValue)
            {
                result["mirror"] = Mirror;
            }

            if (Skip.HasValue)
            {
                result["skip"] = Skip;
            }

            if (Step.HasValue)
            {
                result["step"] = Step;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            return result;
        }
    }
}
