using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper for configuring the <c>dataNodes labels offset</c> on a Sankey chart.
    /// </summary>
    [HtmlTargetElement("offset", ParentTag = "label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SankeyDataNodeLabelOffsetSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SankeyDataNodeLabelOffsetSettingsTagHelper"/> class.
        /// </summary>
        public SankeyDataNodeLabelOffsetSettingsTagHelper()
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
        /// Sets itself as Offset on the enclosing label helper, which is found in context.Items by
        /// its type. If no label helper registered, the offset is discarded without error.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(SankeyDataNodeLabelSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SankeyDataNodeLabelSettingsTagHelper).Offset = this;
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
        /// Configures the horizontal offset of the label relative to the node.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// Configures the vertical offset of the label relative to the node.
        /// </summary>
        public double? Top { get; set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Each coordinate is written only when set. For example, Left = 0 with Top unset gives {
        /// "left": 0 }, because HasValue is true for zero, and an untouched tag gives an empty
        /// dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Left.HasValue)
            {
                result["left"] = Left;
            }

            if (Top.HasValue)
            {
                result["top"] = Top;
            }

            return result;
        }

        #endregion
    }
}
