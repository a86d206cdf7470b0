/*
 * Collects the focus-highlight settings of one chart series from a "focus-highlight" tag inside
 * "series-item". It registers itself as FocusHighlight on the enclosing series helper. Its only
 * content is the nested border, which assigns itself to Border and serializes under "border".
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Encodings.Web;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Html;

    /// <summary>
    /// RestrictChildren allows only "border" inside this tag; Razor reports any other child tag as
    /// an error.
    /// </summary>
    [HtmlTargetElement("focus-highlight", ParentTag = "series-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border")]
    [SuppressTagRendering]
    public class ChartSeriesFocusHighlightSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="Kendo.Mvc.TagHelpers.ChartSeriesFocusHighlightSettingsTagHelper" /> class
        /// </summary>
        public ChartSeriesFocusHighlightSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Process the specified <see cref="Kendo.Mvc.TagHelpers.ChartSeriesFocusHighlightSettingsTagHelper"/>.
        /// </summary>
        public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The series helper is looked up by its Type key in the context items; without it, the
        /// focus-highlight is not attached.
        /// </summary>
        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            var PARENT_TYPE = typeof(ChartSeriesTagHelper);
            if (context.Items.ContainsKey(PARENT_TYPE))
            {
                (context.Items[PARENT_TYPE] as ChartSeriesTagHelper).FocusHighlight = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Set by the nested border tag's AddSelfToParent, not from an attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesFocusHighlightBorderSettingsTagHelper Border { get; set; }


        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
    
            // A border tag that serialized to nothing adds no key, so a border with no attributes
            // leaves the whole result empty.
            if (Border != null)
            {
                var bordserialization = Border.Serialize();
                if (bordserialization.Any())
                {
                    settings["border"] = bordserialization;
                }
            }

            return settings;
        }
    }
}
