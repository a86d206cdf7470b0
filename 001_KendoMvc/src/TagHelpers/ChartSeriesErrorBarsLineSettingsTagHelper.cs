/*
 * Reads the width and dash type of a chart series' error-bar line from a "line" tag placed inside
 * "error-bars". It assigns itself to the Line property of the enclosing error-bars helper.
 * Serialize returns a dictionary that holds only the values that were set.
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
    /// TagStructure.WithoutEndTag means the tag takes no closing tag, so it cannot contain
    /// children.
    /// </summary>
    [HtmlTargetElement("line", ParentTag = "error-bars", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesErrorBarsLineSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="Kendo.Mvc.TagHelpers.ChartSeriesErrorBarsLineSettingsTagHelper" /> class
        /// </summary>
        public ChartSeriesErrorBarsLineSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Process the specified <see cref="Kendo.Mvc.TagHelpers.ChartSeriesErrorBarsLineSettingsTagHelper"/>.
        /// </summary>
        public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// If no error-bars helper is stored in the context items, the line settings are dropped
        /// without error.
        /// </summary>
        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            var PARENT_TYPE = typeof(ChartSeriesErrorBarsSettingsTagHelper);
            if (context.Items.ContainsKey(PARENT_TYPE))
            {
                (context.Items[PARENT_TYPE] as ChartSeriesErrorBarsSettingsTagHelper).Line = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
    
        public System.Nullable<System.Double> Width { get; set; }

        public System.Nullable<Kendo.Mvc.UI.DashType> DashType { get; set; }


        /// <summary>
        /// Each nullable is written only when it has a value, so an empty tag serializes to an
        /// empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
    
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (DashType.HasValue)
            {
                // The enum goes through the DashType Serialize extension rather than being stored
                // as the raw enum value.
                settings["dashType"] = DashType.Serialize();
            }

            return settings;
        }
    }
}
