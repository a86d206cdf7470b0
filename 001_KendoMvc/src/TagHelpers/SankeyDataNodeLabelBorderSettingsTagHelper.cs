using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper for configuring the <c>dataNodes labels border</c> on a Sankey chart.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SankeyDataNodeLabelBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SankeyDataNodeLabelBorderSettingsTagHelper"/> class.
        /// </summary>
        public SankeyDataNodeLabelBorderSettingsTagHelper()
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
        /// Registers with the enclosing label helper as its Border. The margin and offset helpers
        /// use the same type key but set different properties, so they do not overwrite one
        /// another. Without a label entry, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(SankeyDataNodeLabelSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SankeyDataNodeLabelSettingsTagHelper).Border = this;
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
        /// Specifies the color of the border.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the width of the border in pixels.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Specifies the dashType of the border stroke.
        /// </summary>
        /// <remarks>
        /// Providing no value or an invalid dashType name will result in a solid line.
        ///
        /// The supported options are:
        /// <list type="bullet">
        ///     <item><description><c>dot</c></description></item>
        ///     <item><description><c>dash</c></description></item>
        ///     <item><description><c>longDash</c></description></item>
        ///     <item><description><c>dashDot</c></description></item>
        ///     <item><description><c>longDashDot</c></description></item>
        ///     <item><description><c>longDashDotDot</c></description></item>
        ///     <item><description><c>none</c></description></item>
        ///     <item><description><c>solid</c></description></item>
        /// </list>
        /// </remarks>
        public DashType? DashType { get; set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Builds the dictionary from set options only, so unset options are never sent and an
        /// empty border tag gives an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // For a null Color the null-conditional call gives null, and the comparison with true
            // treats that as false. A null color is therefore skipped in the same way as one that
            // fails HasValue().
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            if (DashType.HasValue)
            {
                // The stored value is the result of Serialize(), not the enum itself, so a change
                // to that extension changes what the client receives.
                result["dashType"] = DashType.Serialize();
            }

            return result;
        }

        #endregion
    }
}
