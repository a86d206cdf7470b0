using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper for configuring the <c>dataLinks highlight</c> on a Sankey chart.
    /// </summary>
    [HtmlTargetElement("highlight", ParentTag = "links", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SankeyDataLinkHighlightSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SankeyDataLinkHighlightSettingsTagHelper"/> class.
        /// </summary>
        public SankeyDataLinkHighlightSettingsTagHelper()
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
        /// Attaches this helper as the Highlight of the enclosing links helper, which is looked up
        /// in context.Items by its type. If no such entry exists, these settings are dropped
        /// without an error.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(SankeyDataSettingsLinkTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SankeyDataSettingsLinkTagHelper).Highlight = this;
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
        /// Configures the opacity of the inactive links when another link is highlighted.
        /// </summary>
        public double? InactiveOpacity { get; set; }

        /// <summary>
        /// Configures the opacity of the highlighted link when it is highlighted.
        /// </summary>
        public double? Opacity { get; set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Only options that were set are written, so a tag with no attributes yields an empty
        /// dictionary. Keys are in camelCase, the form the browser widget reads.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A value of 0 is still written, because HasValue only tests for null.
            if (InactiveOpacity.HasValue)
            {
                result["inactiveOpacity"] = InactiveOpacity;
            }

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            return result;
        }

        #endregion
    }
}
