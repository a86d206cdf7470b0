/*
 * Holds the border of a Y axis plot band label: color, dash type and width. When processed, the
 * helper assigns itself as Border to the ChartYAxisPlotBandLabelSettingsTagHelper found in
 * context.Items. Its Serialize returns only the properties that were set, with the dash type
 * converted by its Serialize extension.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The parent tag name is a generic label. The matching parent helper is identified by the type
    /// key used in AddSelfToParent.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisPlotBandLabelBorderSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisPlotBandLabelBorderSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If no plot band label helper is stored under its type, the border attaches nowhere.
            if (context.Items.ContainsKey(typeof(ChartYAxisPlotBandLabelSettingsTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisPlotBandLabelSettingsTagHelper)] as ChartYAxisPlotBandLabelSettingsTagHelper;
                parentContext.Border = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public DashType? DashType { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// If nothing is set, the result is an empty dictionary. Otherwise it holds one entry for
        /// each supplied attribute.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
