/*
 * Holds the border settings of a Y axis note label: color, dash type and width. When processed,
 * the helper attaches itself as Border to the ChartYAxisNotesLabelSettingsTagHelper stored in
 * context.Items. That label includes these settings under "border" only when at least one of them
 * is set.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only directly inside chart-y-axis-notes-label and takes no end tag.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "chart-y-axis-notes-label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisNotesLabelBorderSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisNotesLabelBorderSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If the label helper's type key is not in context.Items, the border is left
            // unattached.
            if (context.Items.ContainsKey(typeof(ChartYAxisNotesLabelSettingsTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisNotesLabelSettingsTagHelper)] as ChartYAxisNotesLabelSettingsTagHelper;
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

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // The dash type goes through its Serialize extension, while color and width are stored
            // as they are.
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
