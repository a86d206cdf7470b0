using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard state area margin configuration.
    /// </summary>
    [HtmlTargetElement("margin", ParentTag = "area", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class ChartWizardStateAreaMarginSettingsTagHelper : TagHelperChildBase
    {
        public ChartWizardStateAreaMarginSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Sets the single Margin property on the area. A repeated margin tag replaces the
            // earlier one instead of merging sides.
            if (context.Items.ContainsKey(typeof(ChartWizardStateAreaSettingsTagHelper)))
            {
                (context.Items[typeof(ChartWizardStateAreaSettingsTagHelper)] as ChartWizardStateAreaSettingsTagHelper).Margin = this;
            }
        }

        /// <summary>
        /// An all-null margin returns an empty dictionary, which lets the area fall back to its
        /// margin attribute.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the bottom margin of the resize area.
        /// </summary>
        public double? Bottom { get; set; }
        /// <summary>
        /// Sets the left margin of the resize area.
        /// </summary>

        public double? Left { get; set; }
        /// <summary>
        /// Sets the right margin of the resize area.
        /// </summary>

        public double? Right { get; set; }
        /// <summary>
        /// Sets the top margin of the resize area.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// Only null sides are skipped. Zero and negative values are kept, so Top=0 and Left=5 give
        /// {"left": 5, "top": 0}. No range is checked.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Bottom
            if (this.Bottom.HasValue)
            {
                result["bottom"] = this.Bottom;
            }
            // Left
            if (this.Left.HasValue)
            {
                result["left"] = this.Left;
            }
            // Right
            if (this.Right.HasValue)
            {
                result["right"] = this.Right;
            }
            // Top
            if (this.Top.HasValue)
            {
                result["top"] = this.Top;
            }
            return result;
        }
    }
}
