using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for CategoryAxisHighlightBorderSettings.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("border", ParentTag = "highlight", TagStructure = TagStructure.WithoutEndTag)]
    public class ChartCategoryAxisHighlightBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ChartCategoryAxisHighlightBorderSettingsTagHelper"/> class.
        /// </summary>
        public ChartCategoryAxisHighlightBorderSettingsTagHelper() { }


        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent highlight helper stores itself in the context items under its own type,
            // which is the key looked up here.
            var key = typeof(ChartCategoryAxisHighlightSettingsTagHelper);

            // Without an enclosing highlight element in the context items, the border attaches to
            // nothing and its values are silently dropped.
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as ChartCategoryAxisHighlightSettingsTagHelper).Border = this;
            }
        }

        /// <summary>
        /// Serializes the configuration of the current instance.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the Color.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// Gets or sets the Width.
        /// </summary>
        public double? Width { get; set; }
        /// <summary>
        /// Gets or sets the Opacity.
        /// </summary>
        public double? Opacity { get; set; }
        /// <summary>
        /// Gets or sets the DashType.
        /// </summary>
        public ChartDashType? DashType { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            // A null or blank color is left out of the output, so the client-side chart keeps its
            // own default color.
            if (Color?.HasValue() == true)
            {
                serialized["color"] = Color;
            }
            // Only values that were set are emitted; an unset width, opacity or dash type produces
            // no key at all, so an all-unset border serializes to an empty dictionary.
            if (Width.HasValue)
            {
                serialized["width"] = Width;
            }
            if (Opacity.HasValue)
            {
                serialized["opacity"] = Opacity;
            }
            if (DashType.HasValue)
            {
                // The dash type goes through its own Serialize call rather than being stored as
                // the raw enum value.
                serialized["dashType"] = DashType.Serialize();
            }

            return serialized;
        }
    }
}
