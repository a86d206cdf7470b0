/*
 * Collects the per-type operator settings for tree list filtering from the string, number and date
 * child tags, and nests their serialized output under one dictionary. The child helpers assign
 * themselves to the String, Number and Date properties as their tags are processed, so
 * SerializeSettings gives complete output only after child content has run. The resulting helper
 * is attached to a tree list filterable element, a column filterable element, or both, whichever
 * is found in the context.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("treelist-filterable-operators", ParentTag = "filterable", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("string", "number", "date")]
    [SuppressTagRendering]
    public class TreeListFilterableOperatorsSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TreeListFilterableSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TreeListFilterableSettingsTagHelper).Operators = this;
            }

            // Both parent lookups run independently, so when the context holds both a tree list
            // filterable helper and a column filterable helper, the same instance is assigned to
            // each.
            var columnParentType = typeof(TreeListColumnFilterableSettingsTagHelper);
            if (context.Items.ContainsKey(columnParentType))
            {
                (context.Items[columnParentType] as TreeListColumnFilterableSettingsTagHelper).Operators = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        [HtmlAttributeNotBound]
        public TreeListFilterableOperatorsStringSettingsTagHelper String { get; set; }

        [HtmlAttributeNotBound]
        public TreeListFilterableOperatorsNumberSettingsTagHelper Number { get; set; }

        [HtmlAttributeNotBound]
        public TreeListFilterableOperatorsDateSettingsTagHelper Date { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // A child whose own dictionary is empty is skipped, so a number tag with no attributes
            // produces no number key; if all three are empty, the result is empty and the
            // filterable parent leaves out operators as well.
            Dictionary<string, object> result = new();
            if (String != null)
            {
                Dictionary<string, object> subSerialization = String.Serialize();
                if (subSerialization.Any())
                {
                    result["string"] = subSerialization;
                }
            }
            if (Number != null)
            {
                Dictionary<string, object> subSerialization = Number.Serialize();
                if (subSerialization.Any())
                {
                    result["number"] = subSerialization;
                }
            }
            if (Date != null)
            {
                Dictionary<string, object> subSerialization = Date.Serialize();
                if (subSerialization.Any())
                {
                    result["date"] = subSerialization;
                }
            }

            return result;
        }
    }
}
