/*
 * Holds a string value for each comparison operator offered on number filters of a tree list and
 * hands them to an enclosing operators element as a dictionary. When the tag is processed it
 * attaches itself to the parent operators helper stored in the shared context items. That parent
 * later calls Serialize, which emits one key per value that was set, so operators left unset are
 * missing from the output.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("number", ParentTag = "treelist-filterable-operators", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TreeListFilterableOperatorsNumberSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up by its type in context.Items; without an enclosing operators
            // element the tag is ignored rather than throwing.
            var parentType = typeof(TreeListFilterableOperatorsSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TreeListFilterableOperatorsSettingsTagHelper).Number = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Eq { get; set; }

        public string Neq { get; set; }

        public string Isnull { get; set; }

        public string Isnotnull { get; set; }

        public string Gte { get; set; }

        public string Gt { get; set; }

        public string Lte { get; set; }

        public string Lt { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // For example, with only Eq and Lt set the result holds two entries, eq and lt.
            Dictionary<string, object> result = new();
            if (Eq?.HasValue() == true) result["eq"] = Eq;
            if (Neq?.HasValue() == true) result["neq"] = Neq;
            if (Isnull?.HasValue() == true) result["isnull"] = Isnull;
            if (Isnotnull?.HasValue() == true) result["isnotnull"] = Isnotnull;
            if (Gte?.HasValue() == true) result["gte"] = Gte;
            if (Gt?.HasValue() == true) result["gt"] = Gt;
            if (Lte?.HasValue() == true) result["lte"] = Lte;
            if (Lt?.HasValue() == true) result["lt"] = Lt;

            return result;
        }
    }
}
