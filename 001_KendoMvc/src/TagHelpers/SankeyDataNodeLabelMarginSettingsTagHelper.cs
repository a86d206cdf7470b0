using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper for configuring the <c>dataNodes labels margin</c> on a Sankey chart.
    /// </summary>
    [HtmlTargetElement("margin", ParentTag = "label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SankeyDataNodeLabelMarginSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SankeyDataNodeLabelMarginSettingsTagHelper"/> class.
        /// </summary>
        public SankeyDataNodeLabelMarginSettingsTagHelper()
        { }

        /// <summary>
        /// Executes the Tag Helper.
        /// </summary>
        /// <param name="context">The <see cref="TagHelperContext" />.</param>
        /// <param name="output">The <see cref="TagHelperOutput" />.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Margin on the enclosing label helper, which is found in context.Items by
        /// its type. If the label helper did not register, the margin is dropped without error.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(SankeyDataNodeLabelSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SankeyDataNodeLabelSettingsTagHelper).Margin = this;
            }
        }

        /// <summary>
        /// Serializes the current Tag Helper.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        /// <summary>
        /// Configures the width of the left margin around the label.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// Configures the width of the right margin around the label.
        /// </summary>
        public double? Right { get; set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Left and right are written independently. For example, Left = 5 with Right unset gives {
        /// "left": 5 } with no "right" key. Zero counts as a set value and is written.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Left.HasValue)
            {
                result["left"] = Left;
            }

            if (Right.HasValue)
            {
                result["right"] = Right;
            }

            return result;
        }

        #endregion
    }
}
