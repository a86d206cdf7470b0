/*
 * Holds the title options of a chart and hands itself to the chart as its Title. Each property is
 * written under its client key only when it is set, with enum values going through their Serialize
 * extension. The chart adds the result under title only when it is non-empty.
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
    /// The title of a chart. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("chart-title", ParentTag = "kendo-chart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("chart-title", ParentTag = "kendo-stockchart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartTitleSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Only forwards to the base processing.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches to whatever is stored under the ChartTagHelper key, also when the parent is
        /// kendo-stockchart. With no such entry the title is dropped, and a second chart-title
        /// replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartTagHelper).Title = this;
            }
        }

        public string Text { get; set; }

        public string Font { get; set; }

        public string Color { get; set; }

        public string Background { get; set; }

        public ChartTitlePosition? Position { get; set; }

        public ChartTextAlignment? Align { get; set; }

        /// <summary>
        /// Nullable, so an explicit false is written as visible = false while null omits the key.
        /// </summary>
        public bool? Visible { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                result["text"] = Text;
            }

            if (Font.HasValue())
            {
                result["font"] = Font;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            // Enums are turned into their client form by the Serialize extension rather than
            // stored as the enum value.
            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            if (Align.HasValue)
            {
                result["align"] = Align.Serialize();
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            return result;
        }
    }
}
