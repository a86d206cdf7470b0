/*
 * Describes one colored range of a radial gauge scale, declared as a range tag inside the ranges
 * tag. When processed, it appends itself to the ranges collection helper found in the shared
 * context items. Serialize later turns its From, To, Opacity and Color into a client option map
 * that holds only the values that were given.
 */
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Threading.Tasks;
using System.Linq;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The range of a scale.
    /// </summary>
    [HtmlTargetElement("range", ParentTag = "radialgauge-scale-ranges", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class RadialGaugeScaleSettingsRangeTagHelper : TagHelperCollectionItemBase
    {
        public RadialGaugeScaleSettingsRangeTagHelper()
            : base()
        {

        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(RadialGaugeScaleSettingsRangesTagHelper);
            // Without a ranges helper stored in context.Items under its type, the range is not
            // added to any collection and has no effect on the output.
            if (context.Items.ContainsKey(type))
            {
                ((RadialGaugeScaleSettingsRangesTagHelper)context.Items[type]).Add(this);
            }
        }


        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The start value of the range.
        /// </summary>
        public double? From { get; set; }

        /// <summary>
        /// The end value of the range.
        /// </summary>
        public double? To { get; set; }

        /// <summary>
        /// The opacity of the range.
        /// </summary>
        public double? Opacity { get; set; }

        /// <summary>
        /// The color of the range.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Null numbers, and a Color for which HasValue is false, are skipped. For example, From =
        /// 0, To = 40 and Color "red" give {"from": 0, "to": 40, "color": "red"}, with no opacity
        /// key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (From != null)
            {
                settings["from"] = From;
            }

            if (To != null)
            {
                settings["to"] = To;
            }

            if (Opacity != null)
            {
                settings["opacity"] = Opacity;
            }

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            return settings;
        }
    }
}
