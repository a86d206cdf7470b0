/*
 * Collects the line options of one y axis and attaches itself as Line of the enclosing
 * ChartYAxisTagHelper. Serialize writes color when HasValue() accepts it, writes the nullable
 * options when they hold a value, and converts DashType with its Serialize() extension.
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
    /// The line of a y axis. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("line", ParentTag = "y-axis-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartYAxisLineSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Without a ChartYAxisTagHelper stored under its type in context.Items, the line settings
        /// go nowhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartYAxisTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartYAxisTagHelper).Line = this;
            }
        }

        public string Color { get; set; }

        /// <summary>
        /// Nullable, so a missing dash-type attribute adds no dashType key rather than the enum's
        /// default member.
        /// </summary>
        public ChartDashType? DashType { get; set; }

        public bool? Visible { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// Example: visible="false" and width="0" give {"visible": false, "width": 0}. Both are
        /// kept because only HasValue is tested, not the content.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
