/*
 * Collects the optional top, bottom, left and right padding for a radial gauge's scale labels from
 * a padding tag and passes it to the enclosing labels tag helper, which stores it in its Padding
 * property. When the tag is processed, AddSelfToParent attaches this instance to the labels helper
 * found in the shared context items. Later, the labels helper calls Serialize, which emits only
 * the sides that were set.
 */
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    ///  Defines the padding of the labels.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("padding", ParentTag = "radialgauge-scale-labels", TagStructure = TagStructure.WithoutEndTag)]
    public class RadialGaugeScaleLabelsPaddingSettingsTagHelper : TagHelperChildBase
    {
        public RadialGaugeScaleLabelsPaddingSettingsTagHelper() : base()
        {
           
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(RadialGaugeScaleLabelsSettingsTagHelper);
            // The padding is attached only when a labels helper is stored in context.Items under
            // its type; otherwise it is silently dropped.
            if (context.Items.ContainsKey(type))
            {
                ((RadialGaugeScaleLabelsSettingsTagHelper)context.Items[type]).Padding = this;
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
        ///  The top offset (in pixels).
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        ///  The bottom offset (in pixels).
        /// </summary>
        public double? Bottom { get; set; }
        
        /// <summary>
        ///  The left offset (in pixels).
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        ///  The right offset (in pixels).
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// Builds the client option map and leaves out every side that is null. For example, Top =
        /// 5 and Left = 2 give {"top": 5, "left": 2}. With nothing set the map is empty, and the
        /// labels helper then omits the padding key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Top != null)
            {
                settings["top"] = Top;
            }

            if (Bottom != null)
            {
                settings["bottom"] = Bottom;
            }

            if (Left != null)
            {
                settings["left"] = Left;
            }

            if (Right != null)
            {
                settings["right"] = Right;
            }

            return settings;
        }

    }
}
