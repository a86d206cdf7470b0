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
    /// Defines the TagHelper which configures the notes icon border of the chart x axis.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "chart-x-axis-notes-icon", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class ChartXAxisNotesIconBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The ctor.
        /// </summary>
        public ChartXAxisNotesIconBorderSettingsTagHelper()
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
            // This border belongs to the notes icon, not to the labels. Its parent is found under
            // the icon tag helper's type.
            Type tagHelperType = typeof(ChartXAxisNotesIconSettingsTagHelper);

            // Outside a registered notes icon, the border is dropped without error. A second
            // border tag replaces the first.
            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as ChartXAxisNotesIconSettingsTagHelper).Border = this;
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            // The icon serializes this border and leaves it out when the dictionary is empty.
            return SerializeSettings();
        }
    }
}
