/*
 * Groups range tags under a scale. Each child range tag adds itself to this helper's list, and
 * AddSelfToParent hands the whole collection to the Ranges property of the scale helper found in
 * the shared context items.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The ranges of a scale.
    /// </summary>
    [HtmlTargetElement("radialgauge-scale-ranges", ParentTag = "scale")]
    [SuppressTagRendering]
    [RestrictChildren("range")]
    public class RadialGaugeScaleSettingsRangesTagHelper : TagHelperCollectionBase<RadialGaugeScaleSettingsRangeTagHelper>
    {
        public RadialGaugeScaleSettingsRangesTagHelper()
            : base(new List<RadialGaugeScaleSettingsRangeTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(RadialGaugeScaleSettingsTagHelper);
            // If no scale helper is stored under this type key, the collected ranges are not
            // attached to any scale.
            if (context.Items.ContainsKey(type))
            {
                ((RadialGaugeScaleSettingsTagHelper)context.Items[type]).Ranges = this;
            }
        }

        /// <summary>
        /// The collection of ranges of the scale.
        /// </summary>
        public IList<RadialGaugeScaleSettingsRangeTagHelper> Ranges { get { return InternalRef; } }
    }
}
