/*
 * Holds the four padding values of a Y-axis title, given as a padding element without an end tag
 * inside chart-y-axis-item-title. AddSelfToParent assigns the instance to the Padding property of
 * the ChartYAxisTitleSettingsTagHelper in context.Items. Serialize returns the dictionary built by
 * SerializeSettings, which contains only the sides that were set.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    [HtmlTargetElement("padding", ParentTag = "chart-y-axis-item-title", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisTitlePaddingSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartYAxisTitlePaddingSettingsTagHelper"/> class.
        /// </summary>
        public ChartYAxisTitlePaddingSettingsTagHelper()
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
            // If no title parent is registered, the padding is not attached and no error occurs; a
            // repeated padding tag overwrites the previous one.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartYAxisTitleSettingsTagHelper).Padding = this;
            }
        }
        
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// The bottom padding.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// The left padding.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// The right padding.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// The top padding.
        /// </summary>
        public double? Top { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
                                                
            // Only null sides are skipped, so an explicit 0 is still written: bottom="0" alone
            // yields a single bottom key with value 0.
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
            
            // An element with no attributes produces an empty dictionary, not null.
            return result;
        }
    }
}
