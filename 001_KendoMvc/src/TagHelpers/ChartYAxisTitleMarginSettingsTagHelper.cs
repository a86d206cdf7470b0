/*
 * Holds the four margin values of a Y-axis title, given as a margin element without an end tag
 * inside chart-y-axis-item-title. AddSelfToParent sets itself as the Margin of the
 * ChartYAxisTitleSettingsTagHelper registered in context.Items. Serialize delegates to
 * SerializeSettings, which builds a dictionary with only the sides that were set.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    [HtmlTargetElement("margin", ParentTag = "chart-y-axis-item-title", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisTitleMarginSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartYAxisTitleMarginSettingsTagHelper"/> class.
        /// </summary>
        public ChartYAxisTitleMarginSettingsTagHelper()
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
            // Without that parent the margin is silently ignored; a second margin tag replaces the
            // first.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartYAxisTitleSettingsTagHelper).Margin = this;
            }
        }
        
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// The bottom margin.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// The left margin.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// The right margin.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// The top margin.
        /// </summary>
        public double? Top { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
                                                
            // Each side is tested with HasValue, so 0 counts as set: top="0" left="5" yields the
            // keys top and left with 0 and 5, while bottom and right are left out.
            if (Bottom.HasValue)
            {
                result["bottom"] = Bottom;
            }

            if (Left.HasValue)
            {
                result["left"] = Left;
            }

            if (Right.HasValue)
            {
                result["right"] = Right;
            }

            if (Top.HasValue)
            {
                result["top"] = Top;
            }
            
            // If no side was given the dictionary is empty, never null.
            return result;
        }
    }
}
