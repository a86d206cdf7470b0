/*
 * Gathers the tool children of one group inside a toolbar tab, and adds itself to the tab
 * registered in context.Items under the SpreadsheetToolTabTagHelper base type. Serialize turns the
 * group into a list of tool dictionaries, in the order the tools were added.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A group of tools in a tab of the toolbar, its tools given by tool children in order.
    /// </summary>
    [HtmlTargetElement("group", ParentTag = "file")]
    [HtmlTargetElement("group", ParentTag = "home")]
    [HtmlTargetElement("group", ParentTag = "format")]
    [HtmlTargetElement("group", ParentTag = "data")]
    [RestrictChildren("tool")]
    [SuppressTagRendering]
    public class SpreadsheetToolGroupTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public IList<SpreadsheetGroupedToolTagHelper> Tools { get; } = new List<SpreadsheetGroupedToolTagHelper>();

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(SpreadsheetToolTabTagHelper);

            // With no tab registered, the group is dropped without any error.
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as SpreadsheetToolTabTagHelper).Groups.Add(this);
            }
        }

        public IList<Dictionary<string, object>> Serialize()
        {
            return Tools.Select(tool => tool.Serialize()).ToList();
        }
    }
}
