using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for SeriesDefaultsOverlay()
    /// </summary>
    [HtmlTargetElement("overlay", ParentTag = "series-defaults", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsOverlaySettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSeriesDefaultsOverlaySettingsTagHelper" /> class.
        /// </summary>
        public ChartSeriesDefaultsOverlaySettingsTagHelper()
            : base()
        {
        }

        /// <summary>
        /// Executed asynchronously when the Html helper is being constructed.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds this instance to its parent.
        /// </summary>
        /// <param name="context">Context for the <see cref="ITagHelper"/>.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attached as Overlay of a series-defaults tag helper found in context.Items under its
            // type; otherwise this element's setting is never attached. A second overlay element
            // replaces the first.
            var parentType = typeof(ChartSeriesDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsSettingsTagHelper)context.Items[parentType]).Overlay = this;
            }
        }

        /// <summary>
        /// Serializes this instance in a Dictionary so Json() method will treat it as an anonymouse object during the JSON serialization process.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The gradient to be used for color blending.
        /// </summary>
        public string Gradient
        {
            get;
            set;
        }

        /// <summary>
        /// Hides the base SerializeSettings. The gradient string is passed through unchanged.
        /// Without it, the result is empty.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings()
        {
            var serializedSettings = new Dictionary<string, object>();

            if (Gradient.HasValue())
            {
                serializedSettings["gradient"] = Gradient;
            }

            return serializedSettings;
        }
    }
}
