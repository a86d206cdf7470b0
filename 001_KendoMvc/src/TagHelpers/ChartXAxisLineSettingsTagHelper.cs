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
    /// Defines the TagHelper which configures the axis line of the chart x axis.
    /// </summary>
    [HtmlTargetElement("line", ParentTag = "x-axis-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class ChartXAxisLineSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The ctor.
        /// </summary>
        public ChartXAxisLineSettingsTagHelper()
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
            // The parent is looked up by the x-axis tag helper's type, which that tag must have
            // put into context.Items.
            Type tagHelperType = typeof(ChartXAxisTagHelper);

            // The line is attached only inside a registered x-axis item; otherwise its settings
            // are discarded without error. A second line tag replaces the first.
            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as ChartXAxisTagHelper).Line = this;
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            // The dictionary may be empty when no attribute was set. The parent decides whether an
            // empty result is included.
            return SerializeSettings();
        }
    }
}
