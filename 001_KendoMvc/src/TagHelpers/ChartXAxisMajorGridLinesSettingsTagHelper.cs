using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.AspNetCore.Html;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the TagHelper which configures the major grid lines of the chart x axis.
    /// </summary>
    [HtmlTargetElement("major-grid-lines", ParentTag = "x-axis-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class ChartXAxisMajorGridLinesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The ctor.
        /// </summary>
        public ChartXAxisMajorGridLinesSettingsTagHelper()
        {
        }
        /// <summary>
        /// Processes the specified <paramref name="context"/>.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="output">The output.</param>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Add self according to the context.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The major grid lines find their parent by the x-axis tag helper's type, so they must
            // be nested inside a registered x-axis item.
            Type tagHelperType = typeof(ChartXAxisTagHelper);

            // Without a registered parent, nothing is assigned and the settings are lost without
            // error. A repeated major-grid-lines tag overwrites the earlier one.
            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as ChartXAxisTagHelper).MajorGridLines = this;
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            // The dictionary is returned as built, and it is empty when no attribute was set.
            return SerializeSettings();
        }
    }
}
