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
    /// Defines the TagHelper which configures the minor ticks of the chart x axis.
    /// </summary>
    [HtmlTargetElement("minor-ticks", ParentTag = "x-axis-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class ChartXAxisMinorTicksSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The ctor.
        /// </summary>
        public ChartXAxisMinorTicksSettingsTagHelper()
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
            // The minor ticks register with the same x-axis parent as the major ticks, but they
            // fill a separate property.
            Type tagHelperType = typeof(ChartXAxisTagHelper);

            // Without a registered x-axis parent, these settings are discarded without error. A
            // repeated minor-ticks tag replaces the earlier one.
            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as ChartXAxisTagHelper).MinorTicks = this;
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            // An empty dictionary is returned when nothing was set, and including it is left to
            // the caller.
            return SerializeSettings();
        }
    }
}
