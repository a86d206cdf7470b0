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
    /// Defines the TagHelper which configures the labels of the chart x axis.
    /// </summary>
    [HtmlTargetElement("labels", ParentTag = "x-axis-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("chart-x-axis-labels-border", "chart-x-axis-labels-date-formats", "chart-x-axis-labels-margin", "chart-x-axis-labels-padding", "chart-x-axis-labels-rotation", "labels-template")]
    [SuppressTagRendering]
    public partial class ChartXAxisLabelsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// This is the key SerializeTemplates looks up in Templates. A template stored under any
        /// other key is never serialized.
        /// </summary>
        private const string TemplateName = "labels-template";
        /// <summary>
        /// The function used to create a custom visual for the labels.
        /// </summary>
        /// <remarks>
        /// Defaults to: undefined
        /// </remarks>
        public string Visual { get; set; }

        /// <summary>
        /// Gets the templates of the labels.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// The ctor.
        /// </summary>
        public ChartXAxisLabelsSettingsTagHelper()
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
            // The parent is found by its type, so the enclosing x-axis tag must have stored itself
            // in context.Items under typeof(ChartXAxisTagHelper).
            Type tagHelperType = typeof(ChartXAxisTagHelper);

            // When no x-axis parent is registered, the labels are dropped without error. Each
            // labels tag replaces any earlier one, so the last one processed wins.
            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as ChartXAxisTagHelper).Labels = this;
            }
        }
    }
}
