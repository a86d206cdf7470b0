/*
 * Turns one grid column tag and its child settings tags into the column's option dictionary. The
 * column adds itself to the enclosing columns tag; child tags for commands, sorting, grouping and
 * exporting fill the non-bound properties, and Serialize folds each of them in as either a
 * settings object or a bare flag.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A column of a kendo-grid: its field, title, width and template, and its commands and
    /// sorting settings from child tags.
    /// </summary>
    [HtmlTargetElement("column", ParentTag = "columns", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class GridColumnTagHelper : TagHelperCollectionItemBase
    {
        public string Field { get; set; }

        public string Title { get; set; }

        public double? Width { get; set; }

        public string Format { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public bool? Hidden { get; set; }

        public bool? Locked { get; set; }

        public bool? Encoded { get; set; }

        public bool? Filterable { get; set; }

        [HtmlAttributeNotBound]
        public GridColumnCommandsTagHelper Commands { get; set; }

        [HtmlAttributeNotBound]
        public GridColumnSortableSettingsTagHelper Sortable { get; set; }

        [HtmlAttributeNotBound]
        public GridColumnGroupableSettingsTagHelper GroupableSettings { get; set; }

        [HtmlAttributeNotBound]
        public GridColumnExportableSettingsTagHelper Exportable { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(GridColumnsTagHelper);
            // Without a GridColumnsTagHelper entry in context.Items the column is not collected
            // and never serialized.
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as GridColumnsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Each setting is written only when it is set; a sortable tag with no settings writes its
        /// enabled flag alone.
        /// </summary>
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

            // TemplateId wins over Template: it becomes a client expression that compiles the HTML
            // of the element selected by IdPrefix plus the id, rather than an inline template
            // string.
            if (TemplateId.HasValue())
            {
                settings["template"] = CreateHandler($"kendo.template(jQuery('{IdPrefix}{TemplateId}').html())");
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            if (Hidden.HasValue)
            {
                settings["hidden"] = Hidden;
            }

            if (Locked.HasValue)
            {
                settings["locked"] = Locked;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            if (Filterable.HasValue)
            {
                settings["filterable"] = Filterable;
            }

            // A sortable child with settings writes them as an object; with none it writes its
            // Enabled flag, and with neither the column writes no sortable option.
            if (Sortable != null)
            {
                var sortable = Sortable.SerializeSettings();

                if (sortable.Any())
                {
                    settings["sortable"] = sortable;
                }
                else if (Sortable.Enabled.HasValue)
                {
                    settings["sortable"] = Sortable.Enabled;
                }
            }

            if (GroupableSettings != null)
            {
                var groupable = GroupableSettings.Serialize();
                // For groupable, enabled=false always gives false, even alongside other settings;
                // otherwise any settings give an object, and an empty tag gives true.
                settings["groupable"] = GroupableSettings.Enabled == false ? false : (groupable.Any() ? (object)groupable : true);
            }

            if (Exportable != null)
            {
                var exportable = Exportable.SerializeSettings();
                // Unlike groupable, exportable writes its settings object whenever there is one,
                // whatever Enabled is; an empty tag writes Enabled, defaulting to true, so
                // enabled=false with no settings gives false.
                settings["exportable"] = exportable.Any() ? (object)exportable : Exportable.Enabled ?? true;
            }

            // Commands are written as a list in tag order, and only when at least one command was
            // added.
            if (Commands != null && Commands.Any())
            {
                settings["command"] = Commands.Select(command => command.Serialize()).ToList();
            }

            return settings;
        }
    }
}
