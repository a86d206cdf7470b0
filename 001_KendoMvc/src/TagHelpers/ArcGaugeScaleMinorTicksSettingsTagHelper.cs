/*
 * Holds the minor tick options of an arc gauge scale. The minor-ticks tag sets itself as
 * MinorTicks on the enclosing ArcGaugeScaleSettingsTagHelper, and Serialize writes only the
 * options that were set.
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
    /// Minor ticks of the arc gauge scale. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("minor-ticks", ParentTag = "scale", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ArcGaugeScaleMinorTicksSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ArcGaugeScaleSettingsTagHelper);

            // A repeated minor-ticks tag in one scale overwrites the earlier one. Without a scale
            // in the context, the settings are not attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ArcGaugeScaleSettingsTagHelper).MinorTicks = this;
            }
        }

        public string Color { get; set; }

        public double? Size { get; set; }

        public bool? Visible { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// Only null is skipped for Size, Visible and Width, so Width=0 or Visible=false still
        /// appears. With Size=2 and Width=1 set, the result is { size: 2, width: 1 }.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Size.HasValue)
            {
                result["size"] = Size;
            }

            if (Visible.HasValue)
            {
                // A set Visible is written even when false, which differs from leaving it unset.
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
