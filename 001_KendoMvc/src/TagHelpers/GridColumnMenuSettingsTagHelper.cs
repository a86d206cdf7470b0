/*
 * Builds a grid's column menu options from the column-menu tag and its optional
 * column-menu-columns child; the tag registers itself on the grid as its ColumnMenu.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The column menu of a kendo-grid; its columns settings come from a child tag.
    /// </summary>
    [HtmlTargetElement("column-menu", ParentTag = "kendo-grid", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("column-menu-columns")]
    [SuppressTagRendering]
    public class GridColumnMenuSettingsTagHelper : TagHelperChildBase
    {
        public bool? Enabled { get; set; }

        public bool? Sortable { get; set; }

        public bool? Filterable { get; set; }

        public string ComponentType { get; set; }

        [HtmlAttributeNotBound]
        public GridColumnMenuColumnsSettingsTagHelper Columns { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(GridTagHelper);
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as GridTagHelper).ColumnMenu = this;
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Sortable, Filterable and ComponentType are each written only when set, so an unset
            // one is simply absent from the result.
            if (Sortable.HasValue)
            {
                settings["sortable"] = Sortable;
            }

            if (Filterable.HasValue)
            {
                settings["filterable"] = Filterable;
            }

            if (ComponentType.HasValue())
            {
                settings["componentType"] = ComponentType;
            }

            // The columns setting is the child's settings when it has any entries, otherwise its
            // Enabled flag; a child with neither, or no child at all, writes no columns setting,
            // while a child with only enabled=false gives columns: false.
            if (Columns != null)
            {
                var columns = Columns.Serialize();

                if (columns.Count > 0)
                {
                    settings["columns"] = columns;
                }
                else if (Columns.Enabled.HasValue)
                {
                    settings["columns"] = Columns.Enabled;
                }
            }

            return settings;
        }
    }
}
