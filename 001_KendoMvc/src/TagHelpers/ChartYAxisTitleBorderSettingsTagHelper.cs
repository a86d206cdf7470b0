/*
 * Holds the border options of a Y-axis title, written as a border element without an end tag
 * inside chart-y-axis-item-title, and converts them to a dictionary. AddSelfToParent stores the
 * instance in the Border property of the ChartYAxisTitleSettingsTagHelper found in context.Items,
 * and Serialize passes through to SerializeSettings.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    [HtmlTargetElement("border", ParentTag = "chart-y-axis-item-title", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisTitleBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartYAxisTitleBorderSettingsTagHelper"/> class.
        /// </summary>
        public ChartYAxisTitleBorderSettingsTagHelper()
            : base()
        {            
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartYAxisTitleSettingsTagHelper);
            // A missing parent leaves the border unattached without an error; a repeated border
            // tag overwrites the earlier one.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartYAxisTitleSettingsTagHelper).Border = this;
            }
        }
        
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// The border color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The dash type of the border.
        /// </summary>
        public DashType? DashType { get; set; }

        /// <summary>
        /// The width of the border.
        /// </summary>
        public double? Width { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
                    
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            // DashType is a nullable enum, so only an unset value is skipped; a set value goes
            // through the Serialize extension rather than being stored as the enum itself.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }

            // Width of 0 is emitted, since only null counts as unset.
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            
            // With no attribute set, the result is an empty dictionary rather than null.
            return result;
        }
    }
}
