using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The filtering of one tree list column: on or off, and its operators from a child tag.
    /// </summary>
    [HtmlTargetElement("filterable", ParentTag = "treelist-column", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("treelist-filterable-operators")]
    [SuppressTagRendering]
    public class TreeListColumnFilterableSettingsTagHelper : TagHelperChildBase
    {
        public bool? Enabled { get; set; }

        [HtmlAttributeNotBound]
        public TreeListFilterableOperatorsSettingsTagHelper Operators { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(TreeListColumnTagHelper), out var column))
            {
                (column as TreeListColumnTagHelper).FilterableSettings = this;
            }
        }

        /// <summary>
        /// False when switched off; else the operators when there are any, else true.
        /// </summary>
        internal object Serialize()
        {
            if (Enabled == false)
            {
                return false;
            }

            var operators = Operators?.Serialize();

            if (operators != null && operators.Count > 0)
            {
                return new Dictionary<string, object> { ["operators"] = operators };
            }

            return true;
        }
    }
}
