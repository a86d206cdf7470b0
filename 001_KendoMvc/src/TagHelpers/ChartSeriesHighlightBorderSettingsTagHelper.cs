/*
 * Reads the color, opacity and width of a series' highlight border from a self-closing "border"
 * tag inside "highlight". It assigns itself to the Border property of the enclosing highlight
 * helper. Serialize returns the supplied values as a dictionary of client option names.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Text.Encodings.Web;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Html;

    /// <summary>
    /// The same "border" tag name is bound here only when its parent is "highlight"; under
    /// "focus-highlight" another helper handles it.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "highlight", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesHighlightBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="Kendo.Mvc.TagHelpers.ChartSeriesHighlightBorderSettingsTagHelper" /> class
        /// </summary>
        public ChartSeriesHighlightBorderSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Process the specified <see cref="Kendo.Mvc.TagHelpers.ChartSeriesHighlightBorderSettingsTagHelper"/>.
        /// </summary>
        public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// With no highlight helper in the context items, assigning Border is skipped and the
        /// settings go unused.
        /// </summary>
        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            var PARENT_TYPE = typeof(ChartSeriesHighlightSettingsTagHelper);
            if (context.Items.ContainsKey(PARENT_TYPE))
            {
                (context.Items[PARENT_TYPE] as ChartSeriesHighlightSettingsTagHelper).Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    
        public System.String Color { get; set; }

        public System.Nullable<System.Double> Opacity { get; set; }

        public System.Nullable<System.Double> Width { get; set; }


        /// <summary>
        /// Each key is written only for a supplied value; with nothing set, the dictionary is
        /// empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The null check comes before HasValue is called on the string.
            if (Color != null && Color.HasValue())
            {
                settings["color"] = Color;
            }
            // The nullable doubles are stored as they are once they have a value, so 0 is still
            // written and only an omitted attribute is left out.
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            return settings;
        }
    }
}
