/*
 * Carries the connector line options of a Y axis note, which are dash type, width, color and
 * length, and it is written as a chart-y-axis-notes-line element. When processed, the helper
 * attaches itself as Line to the ChartYAxisNotesSettingsTagHelper stored in context.Items. That
 * parent adds this helper's dictionary under "line" only when at least one property was set.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only directly inside notes and takes no end tag, so its attributes are its only
    /// input.
    /// </summary>
    [HtmlTargetElement("chart-y-axis-notes-line", ParentTag = "notes", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisNotesLineSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisNotesLineSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If no notes helper is registered in context.Items under its type, the line settings
            // are not attached.
            if (context.Items.ContainsKey(typeof(ChartYAxisNotesSettingsTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisNotesSettingsTagHelper)] as ChartYAxisNotesSettingsTagHelper;
                parentContext.Line = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public DashType? DashType { get; set; }

        public double? Width { get; set; }

        public string Color { get; set; }

        public double? Length { get; set; }

        /// <summary>
        /// Each unset property is skipped. For example, length="10" color="red" yields only "color"
        /// mapped to "red" and "length" mapped to 10.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            if (Length.HasValue)
            {
                result["length"] = Length;
            }

            return result;
        }
    }
}
