using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches a self-closing margin tag only directly inside a series-item tag;
    /// SuppressTagRendering keeps it from emitting HTML itself.
    /// </summary>
    [HtmlTargetElement("margin", ParentTag = "series-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesMarginSettingsTagHelper : TagHelperChildBase
    {
        
        /// <summary>
        /// Each side is nullable so that an unset attribute is left out of the configuration rather
        /// than sent as zero.
        /// </summary>
        public double? Bottom { get; set; }
        
        public double? Left { get; set; }
        
        public double? Right { get; set; }
        
        public double? Top { get; set; }

        public ChartSeriesMarginSettingsTagHelper()
        {
            
        }

        /// <summary>
        /// Synchronously executes the <see cref="TagHelper" /> with the given <paramref name="context" /> and
        /// <paramref name="output" />.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        ///	Adds itself to the parent context
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var hostType = typeof(ChartSeriesTagHelper);
            // Without an enclosing series helper in the context items, the margin is silently
            // dropped.
            if (context.Items.ContainsKey(hostType))
            {
                var parentTagHelper = context.Items[hostType] as ChartSeriesTagHelper;

                // A second margin tag in the same series replaces the first.
                parentTagHelper.Margin = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            return settings;
        }

        /// <summary>
        /// Keys are written only for sides that were set, so a tag with no attributes yields an
        /// empty dictionary; e.g. Top=5 and Left=2 give only "left" and "top".
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serializer = new Dictionary<string, object>();
            if (Bottom != null) {
                serializer["bottom"] = this.Bottom;
            }
            if (Left != null) {
                serializer["left"] = this.Left;
            }
            if (Right != null) {
                serializer["right"] = this.Right;
            }
            if (Top != null) {
                serializer["top"] = this.Top;
            }
            return serializer;
        }

    }
}
