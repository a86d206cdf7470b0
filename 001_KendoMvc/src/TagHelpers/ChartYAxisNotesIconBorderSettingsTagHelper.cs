/*
 * Holds the border color and width of a Y axis note icon. When processed, the helper attaches
 * itself to the enclosing ChartYAxisNotesIconSettingsTagHelper as its Border. That parent nests
 * this dictionary under its own "border" key, but only when the dictionary is not empty.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("border", ParentTag = "chart-y-axis-notes-icon", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisNotesIconBorderSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisNotesIconBorderSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found in context.Items under the icon helper's type. If that entry is
            // missing, the border is not attached.
            if (context.Items.ContainsKey(typeof(ChartYAxisNotesIconSettingsTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisNotesIconSettingsTagHelper)] as ChartYAxisNotesIconSettingsTagHelper;
                parentContext.Border = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// If neither attribute is set, the result is empty, which makes the icon leave out its
        /// "border" key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
