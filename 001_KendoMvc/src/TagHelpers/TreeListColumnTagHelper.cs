/*
 * Describes one tree list column and serializes it to a dictionary for the tree list
 * configuration. A column registers itself with the nearest columns helper, whether nested or
 * top-level. Its commands and filter settings arrive from child helpers through unbound
 * properties. Serialize recurses into Columns, so a column tree of any depth becomes nested
 * "columns" arrays.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A column of a kendo-treelist, with its nested columns from a child columns tag.
    /// </summary>
    [HtmlTargetElement("treelist-column", ParentTag = "columns", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class TreeListColumnTagHelper : TagHelperCollectionItemBase
    {
        public string Field { get; set; }

        public string Title { get; set; }

        public double? Width { get; set; }

        public string Format { get; set; }

        public string Template { get; set; }

        public bool? Expandable { get; set; }

        public bool? Hidden { get; set; }

        public bool? Sortable { get; set; }

        public bool? Filterable { get; set; }

        [HtmlAttributeNotBound]
        public TreeListNestedColumnsTagHelper Columns { get; set; }

        [HtmlAttributeNotBound]
        public TreeListColumnCommandsTagHelper Commands { get; set; }

        [HtmlAttributeNotBound]
        public TreeListColumnFilterableSettingsTagHelper FilterableSettings { get; set; }

        /// <summary>
        /// Joins the nearest columns tag: a nested one when the column sits inside another column.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A nested columns helper is checked first. Only when none is in the context does the
            // column join the top-level columns helper; with neither, it is not added anywhere.
            if (context.Items.TryGetValue(typeof(TreeListNestedColumnsTagHelper), out var nested))
            {
                (nested as TreeListNestedColumnsTagHelper).Add(this);
            }
            else if (context.Items.TryGetValue(typeof(TreeListColumnsTagHelper), out var columns))
            {
                (columns as TreeListColumnsTagHelper).Add(this);
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Field.HasValue())
            {
                settings["field"] = Field;
            }

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            if (Format.HasValue())
            {
                settings["format"] = Format;
            }

            if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            if (Expandable.HasValue)
            {
                settings["expandable"] = Expandable;
            }

            if (Hidden.HasValue)
            {
                settings["hidden"] = Hidden;
            }

            if (Sortable.HasValue)
            {
                settings["sortable"] = Sortable;
            }

            if (Filterable.HasValue)
            {
                // A plain bool from the attribute; a filterable child tag, if present, replaces it
                // below.
                settings["filterable"] = Filterable;
            }

            if (FilterableSettings != null)
            {
                // Wins over the attribute: it writes false when switched off, an operators object
                // when any are set, and otherwise true.
                settings["filterable"] = FilterableSettings.Serialize();
            }

            if (Commands != null && Commands.Any())
            {
                // Empty command or nested-column collections write no key.
                settings["command"] = Commands.Select(command => command.Serialize()).ToList();
            }

            if (Columns != null && Columns.Any())
            {
                // Each nested column runs this same method, so deeper levels nest in turn.
                settings["columns"] = Columns.Select(column => column.Serialize()).ToList();
            }

            return settings;
        }
    }
}
