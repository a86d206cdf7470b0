/*
 * Renders the task board element and builds its initialization options. Child tags such as
 * datasource, editable, toolbar and resources register themselves in the context items and set the
 * matching property on this object while the child content is processed. Only after that does base
 * processing write the div and the script. SerializeSettings merges the base settings with the
 * cards, columns, field names and the children's own serialized options, leaving out anything
 * unset or empty. The single event, change, goes through SerializeEvents.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the task board: its div and initialization script, with the cards from a
    /// nested datasource or bind-to, the columns from bind-columns-to, and the child tags.
    /// </summary>
    [HtmlTargetElement("kendo-taskboard")]
    [RestrictChildren("datasource", "card-menu", "column-settings", "editable", "preview-pane", "taskboard-resources", "toolbar")]
    public class TaskBoardTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public TaskBoardTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set by the nested datasource tag; when present it takes precedence over BindTo.
        /// </summary>
        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardCardMenuItemsTagHelper CardMenu { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardColumnSettingsTagHelper ColumnSettings { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardEditableSettingsTagHelper Editable { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardPreviewPaneSettingsTagHelper PreviewPane { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardResourcesTagHelper Resources { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardToolbarSettingsTagHelper Toolbar { get; set; }

        /// <summary>
        /// The cards, when no datasource child is given.
        /// </summary>
        public IEnumerable BindTo { get; set; }

        /// <summary>
        /// The columns (each with its text and status).
        /// </summary>
        public IEnumerable BindColumnsTo { get; set; }

        /// <summary>
        /// These attributes use the single lowercase words given here as their names.
        /// </summary>
        [HtmlAttributeName("datastatusfield")]
        public string DataStatusField { get; set; }

        [HtmlAttributeName("datatitlefield")]
        public string DataTitleField { get; set; }

        [HtmlAttributeName("datadescriptionfield")]
        public string DataDescriptionField { get; set; }

        public string OnChange { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // The children only carry settings, so their rendered content is cleared to keep it
            // out of the div.
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
            output.Attributes.SetAttribute("data-role", "taskboard");
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "TaskBoard", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                // OnChange names a client function, wrapped as the handler for the change event.
                events["change"] = CreateHandler(OnChange);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // A datasource child wins over bind-to; with neither, the key is omitted.
            if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }
            else if (BindTo != null)
            {
                settings["dataSource"] = BindTo;
            }

            if (BindColumnsTo != null)
            {
                settings["columns"] = BindColumnsTo;
            }

            if (DataStatusField.HasValue())
            {
                settings["dataStatusField"] = DataStatusField;
            }

            if (DataTitleField.HasValue())
            {
                settings["dataTitleField"] = DataTitleField;
            }

            if (DataDescriptionField.HasValue())
            {
                settings["dataDescriptionField"] = DataDescriptionField;
            }

            // The card menu is written as a list of its items' dictionaries, and an empty menu
            // adds no key.
            if (CardMenu != null && CardMenu.Any())
            {
                settings["cardMenu"] = CardMenu.Select(m => m.Serialize()).ToList();
            }

            // The null-conditional call covers a missing column-settings tag, and an empty result
            // adds no key.
            var columnSettings = ColumnSettings?.Serialize();
            if (columnSettings != null && columnSettings.Any())
            {
                settings["columnSettings"] = columnSettings;
            }

            // Written whenever an editable tag is present, even when its value is an empty
            // dictionary; a disabled pane comes through as false.
            if (Editable != null)
            {
                settings["editable"] = Editable.Serialize();
            }

            // An explicit enabled="false" sends false instead of the pane's options; with null or
            // true the pane is serialized.
            if (PreviewPane?.Enabled == false)
            {
                settings["previewPane"] = false;
            }
            else if (PreviewPane != null)
            {
                settings["previewPane"] = PreviewPane.Serialize();
            }

            if (Resources != null && Resources.Any())
            {
                settings["resources"] = Resources.Select(r => r.Serialize()).ToList();
            }

            // When Toolbar.Serialize returns an empty dictionary, the Enabled flag is written
            // instead. For example, enabled="false" with an otherwise empty result gives toolbar:
            // false. With neither options nor a flag, no key is added.
            if (Toolbar != null)
            {
                var toolbar = Toolbar.Serialize();

                if (toolbar.Any())
                {
                    settings["toolbar"] = toolbar;
                }
                else if (Toolbar.Enabled.HasValue)
                {
                    settings["toolbar"] = Toolbar.Enabled;
                }
            }

            return settings;
        }
    }
}
