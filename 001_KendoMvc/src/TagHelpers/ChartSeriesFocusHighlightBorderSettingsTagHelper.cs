/*
 * Reads the color, dash type, width and opacity of a series' focus-highlight border from a
 * "border" tag inside "focus-highlight". It assigns itself to the Border property of the enclosing
 * focus-highlight helper. That helper nests this border's dictionary under its "border" key, and
 * only when the dictionary is not empty.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Text.Encodings.Web;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Html;

    /// <summary>
    /// This "border" tag is matched only under "focus-highlight"; the same tag name under
    /// "highlight" is handled by a different helper.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "focus-highlight", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesFocusHighlightBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="Kendo.Mvc.TagHelpers.ChartSeriesFocusHighlightBorderSettingsTagHelper" /> class
        /// </summary>
        public ChartSeriesFocusHighlightBorderSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Process the specified <see cref="Kendo.Mvc.TagHelpers.ChartSeriesFocusHighlightBorderSettingsTagHelper"/>.
        /// </summary>
        public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// When the context items have no focus-highlight helper, the border is not attached and
        /// its settings are lost.
        /// </summary>
        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            var PARENT_TYPE = typeof(ChartSeriesFocusHighlightSettingsTagHelper);
            if (context.Items.ContainsKey(PARENT_TYPE))
            {
                (context.Items[PARENT_TYPE] as ChartSeriesFocusHighlightSettingsTagHelper).Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    
        public System.String Color { get; set; }

        public System.Nullable<Kendo.Mvc.UI.DashType> DashType { get; set; }

        public System.Nullable<System.Double> Width { get; set; }

        public System.Nullable<System.Double> Opacity { get; set; }


        /// <summary>
        /// Only supplied values become keys; if nothing is set, the result is empty and the parent
        /// omits "border".
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The null test runs before HasValue is called on the string.
            if (Color != null && Color.HasValue())
            {
                settings["color"] = Color;
            }
            if (DashType.HasValue)
            {
                // The dash type is converted by its Serialize extension, while width and opacity
                // are stored as the nullable values.
                settings["dashType"] = DashType.Serialize();
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            return settings;
        }
    }
}
