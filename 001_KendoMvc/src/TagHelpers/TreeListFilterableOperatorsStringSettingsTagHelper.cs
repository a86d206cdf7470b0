/*
 * Records custom labels for the tree list's string filter operators. AddSelfToParent hands this
 * instance to the enclosing operators helper as its String part. Serialize builds a dictionary
 * from the twelve label properties, checking them in a fixed order.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The labels of the tree list's string filter operators; only the labels that are set are
    /// written, keyed by the operator's lowercase name.
    /// </summary>
    [HtmlTargetElement("string", ParentTag = "treelist-filterable-operators", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TreeListFilterableOperatorsStringSettingsTagHelper : TagHelperChildBase
    {
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TreeListFilterableOperatorsSettingsTagHelper);
            // Without an enclosing operators helper in context.Items, the tag is ignored; with
            // one, that helper's String property is replaced by this instance.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TreeListFilterableOperatorsSettingsTagHelper).String = this;
            }
        }

        public string Eq { get; set; }

        public string Neq { get; set; }

        public string Isnull { get; set; }

        public string Isnotnull { get; set; }

        public string Isempty { get; set; }

        public string Isnotempty { get; set; }

        public string Startswith { get; set; }

        public string Contains { get; set; }

        public string Doesnotcontain { get; set; }

        public string Endswith { get; set; }

        public string Isnullorempty { get; set; }

        public string Isnotnullorempty { get; set; }

        public Dictionary<string, object> Serialize()
        {
            Dictionary<string, object> result = new();
            // The null-conditional call yields a bool?, and comparing it with true treats a null
            // label as unset. For example, Eq="Equals" and Contains="Has" give {"eq": "Equals",
            // "contains": "Has"} and nothing else.
            if (Eq?.HasValue() == true) result["eq"] = Eq;
            if (Neq?.HasValue() == true) result["neq"] = Neq;
            if (Isnull?.HasValue() == true) result["isnull"] = Isnull;
            if (Isnotnull?.HasValue() == true) result["isnotnull"] = Isnotnull;
            if (Isempty?.HasValue() == true) result["isempty"] = Isempty;
            if (Isnotempty?.HasValue() == true) result["isnotempty"] = Isnotempty;
            if (Startswith?.HasValue() == true) result["startswith"] = Startswith;
            if (Contains?.HasValue() == true) result["contains"] = Contains;
            if (Doesnotcontain?.HasValue() == true) result["doesnotcontain"] = Doesnotcontain;
            if (Endswith?.HasValue() == true) result["endswith"] = Endswith;
            if (Isnullorempty?.HasValue() == true) result["isnullorempty"] = Isnullorempty;
            if (Isnotnullorempty?.HasValue() == true) result["isnotnullorempty"] = Isnotnullorempty;

            // With no labels set, the dictionary is empty rather than null.
            return result;
        }
    }
}
