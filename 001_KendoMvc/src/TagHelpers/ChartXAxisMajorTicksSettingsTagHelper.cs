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
    /// Defines the TagHelper which configures the major ticks of the chart x axis.
    /// </summary>
    [HtmlTargetElement("major-ticks", ParentTag = "x-axis-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class ChartXAxisMajorTicksSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The ctor.
        /// </summary>
        public ChartXAxisMajorTicksSettingsTagHelper()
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
            // The major ticks attach to the x-axis tag helper registered under its type in
            // context.Items.
            Type tagHelperType = typeof(ChartXAxisTagHelper);

            // When no parent is registered, the ticks are dropped without error. A second
            // major-ticks tag overwrites the first.
            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as ChartXAxisTagHelper).MajorTicks = this;
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            // The result is empty when no attribute was set. Deciding whether to include an empty
            // result is left to the caller.
            return SerializeSettings();
        }
    }
}
