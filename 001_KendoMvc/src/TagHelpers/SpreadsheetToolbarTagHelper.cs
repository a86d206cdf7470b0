/*
 * Collects the four optional toolbar tabs of a spreadsheet and attaches itself to the enclosing
 * SpreadsheetTagHelper as its Toolbar. Serialize writes one key for each tab that was given. Each
 * key holds that tab's list of groups, or true when the tab has no groups.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The toolbar of the spreadsheet: the tabs given by its file, home, format and data children.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "kendo-spreadsheet", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("file", "home", "format", "data")]
    [SuppressTagRendering]
    public class SpreadsheetToolbarTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public SpreadsheetFileToolTabTagHelper File { get; set; }

        [HtmlAttributeNotBound]
        public SpreadsheetHomeToolTabTagHelper Home { get; set; }

        [HtmlAttributeNotBound]
        public SpreadsheetFormatToolTabTagHelper Format { get; set; }

        [HtmlAttributeNotBound]
        public SpreadsheetDataToolTabTagHelper Data { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpreadsheetTagHelper);

            // Without a spreadsheet registered under its type, the toolbar is not attached and has
            // no effect.
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpreadsheetTagHelper).Toolbar = this;
            }
        }

        /// <summary>
        /// The tabs that are given; with none the toolbar is shown as the client has it.
        /// </summary>
        public object Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (File != null)
            {
                settings["file"] = File.Serialize();
            }

            if (Home != null)
            {
                settings["home"] = Home.Serialize();
            }

            if (Format != null)
            {
                settings["format"] = Format.Serialize();
            }

            if (Data != null)
            {
                settings["data"] = Data.Serialize();
            }

            // For example, a home tab with one group of two tools gives {home: [[tool, tool]]}. A
            // toolbar tag with no tabs gives the bare value true instead of an empty dictionary.
            return settings.Count > 0 ? settings : (object)true;
        }
    }
}
