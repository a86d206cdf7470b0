using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The base of the toolbar's tabs (file, home, format, data): the tool groups given by its
    /// group children. A tab without groups shows the client's default tools.
    /// </summary>
    [SuppressTagRendering]
    public abstract class SpreadsheetToolTabTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public IList<SpreadsheetToolGroupTagHelper> Groups { get; } = new List<SpreadsheetToolGroupTagHelper>();

        /// <summary>
        /// Registers under the base type too, where the group tags look for their tab.
        /// </summary>
        protected override void AddSelfToContext(TagHelperContext context)
        {
            base.AddSelfToContext(context);

            context.Items[typeof(SpreadsheetToolTabTagHelper)] = this;
        }

        public object Serialize()
        {
            if (!Groups.Any())
            {
                return true;
            }

            return Groups.Select(group => group.Serialize()).ToList();
        }
    }
}
