/*
 * Renders a Grid as an empty div and a client initialization script built from a settings
 * dictionary. While ProcessAsync awaits the child content, the child tags set Datasource, Columns,
 * Toolbar and the other settings properties. SerializeSettings merges those with the tag's
 * attributes and flags, and SerializeEvents turns the On* attributes into handler entries.
 * GetInitializationScript passes the result of Serialize to the Initializer under the "Grid"
 * widget name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the Grid: renders the grid's div and initialization script, with its
    /// columns, toolbar and data source given by child tags and its features by attributes.
    /// </summary>
    [HtmlTargetElement("kendo-grid")]
    public class GridTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public GridTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        [HtmlAttributeNotBound]
        public GridColumnsTagHelper Columns { get; set; }

        [HtmlAttributeNotBound]
        public GridToolbarTagHelper Toolbar { get; set; }

        [HtmlAttributeNotBound]
        public GridColumnMenuSettingsTagHelper ColumnMenu { get; set; }

        [HtmlAttributeNotBound]
        public GridAllowCopySettingsTagHelper AllowCopy { get; set; }

        [HtmlAttributeNotBound]
        public GridPinnableSettingsTagHelper Pinnable { get; set; }

        [HtmlAttributeNotBound]
        public GridSelectableSettings SelectableSettings { get; set; }

        [HtmlAttributeNotBound]
        public GridStackedLayoutSettingsSettingsTagHelper StackedLayoutSettings { get; set; }

        [HtmlAttributeNotBound]
        public GridSmartBoxSettingsTagHelper SmartBox { get; set; }

        [HtmlAttributeNotBound]
        public GridAiSettingsTagHelper Ai { get; set; }

        [HtmlAttributeNotBound]
        public GridContextMenuSettingsTagHelper ContextMenu { get; set; }

        public bool? Pageable { get; set; }

        public bool? Sortable { get; set; }

        public bool? Filterable { get; set; }

        public bool? Groupable { get; set; }

        public bool? Navigatable { get; set; }

        public bool? Resizable { get; set; }

        public bool? Reorderable { get; set; }

        public bool? Scrollable { get; set; }

        public bool? AutoBind { get; set; }

        /// <summary>
        /// The edit mode: "inline", "incell" or "popup".
        /// </summary>
        public string Editable { get; set; }

        /// <summary>
        /// The selection mode, such as "row" or "multiple, row".
        /// </summary>
        public string Selectable { get; set; }

        public string Height { get; set; }

        public string OnChange { get; set; }

        public string OnDataBound { get; set; }

        public string OnDataBinding { get; set; }

        public string OnEdit { get; set; }

        public string OnSave { get; set; }

        public string OnRemove { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The columns, toolbar and data source hand themselves over before the settings are
            // serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The generator supplies the div's id and name attributes. The empty dictionary adds
            // no further HTML attributes.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // The child tags only hand over settings, so whatever they produced is dropped and the
            // div stays empty for the client widget.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Grid", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // A handler is added only when its attribute has a value, so an unset event never
            // appears in the script.
            AddHandler(events, "change", OnChange);
            AddHandler(events, "dataBound", OnDataBound);
            AddHandler(events, "dataBinding", OnDataBinding);
            AddHandler(events, "edit", OnEdit);
            AddHandler(events, "save", OnSave);
            AddHandler(events, "remove", OnRemove);

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings. Any key set below replaces the base value of the same
            // name.
            var settings = base.SerializeSettings();

            if (Columns != null && Columns.Any())
            {
                // The pattern match binds the call to GridForeignKeyColumnSettingsTagHelper's own
                // Serialize rather than to the column type's Serialize. An empty Columns writes no
                // "columns" key.
                settings["columns"] = Columns.Select(column => column is GridForeignKeyColumnSettingsTagHelper foreignKey ? foreignKey.Serialize() : column.Serialize()).ToList();
            }

            if (Toolbar != null)
            {
                var toolbar = Toolbar.Buttons.Select(button => button.Serialize()).ToList();

                // Only the first toolbar source that is set is written, in this order: handler
                // template, literal template, template id, buttons. For example, a template id
                // "tb" yields a handler for kendo.template(jQuery('#tb').html()).
                if (Toolbar.ClientTemplateHandler.HasValue())
                {
                    settings["toolbar"] = CreateHandler(Toolbar.ClientTemplateHandler);
                }
                else if (Toolbar.ClientTemplate.HasValue())
                {
                    settings["toolbar"] = Toolbar.ClientTemplate;
                }
                else if (Toolbar.ClientTemplateId.HasValue())
                {
                    settings["toolbar"] = CreateHandler(string.Format("kendo.template(jQuery('#{0}').html())", Toolbar.ClientTemplateId));
                }
                else if (toolbar.Any())
                {
                    // As the HTML helper writes it: the buttons alone as an array; with overflow
                    // settings or showInactiveTools the object form.
                    var toolbarSettings = new Dictionary<string, object> { ["items"] = toolbar };
                    var overflow = Toolbar.Overflow?.Serialize();
                    if (overflow != null && overflow.Any())
                    {
                        toolbarSettings["overflow"] = overflow;
                    }
                    if (Toolbar.ShowInactiveTools.HasValue)
                    {
                        toolbarSettings["showInactiveTools"] = Toolbar.ShowInactiveTools;
                    }
                    // Two buttons with no overflow and no ShowInactiveTools leave only "items"
                    // (Count 1), so the plain list is written. Adding ShowInactiveTools=false
                    // makes Count 2, and the object is written instead. No buttons and no template
                    // write no toolbar key.
                    settings["toolbar"] = toolbarSettings.Count == 1 ? toolbar : toolbarSettings;
                }
            }

            // An Enabled of false writes nothing here, whereas allowCopy and pinnable write false.
            // A columnMenu tag without settings writes true.
            if (ColumnMenu != null && ColumnMenu.Enabled != false)
            {
                var columnMenu = ColumnMenu.Serialize();
                settings["columnMenu"] = columnMenu.Count > 0 ? (object)columnMenu : true;
            }

            // A settings tag that is switched off writes false; one with settings writes them,
            // otherwise true.
            if (AllowCopy != null)
            {
                settings["allowCopy"] = Feature(AllowCopy.Enabled, AllowCopy.Serialize());
            }

            if (Pinnable != null)
            {
                settings["pinnable"] = Feature(Pinnable.Enabled, Pinnable.Serialize());
            }

            if (SelectableSettings != null)
            {
                // The Selectable string below is applied later and replaces this value when both
                // are given.
                settings["selectable"] = SelectableSettings.SerializeSettings();
            }

            if (StackedLayoutSettings != null)
            {
                var stackedLayout = StackedLayoutSettings.Serialize();
                // Empty stacked layout settings are left out entirely.
                if (stackedLayout.Any())
                {
                    settings["stackedLayoutSettings"] = stackedLayout;
                }
            }

            if (SmartBox != null)
            {
                // SmartBox and Ai are written even when their dictionaries are empty.
                settings["smartBox"] = SmartBox.Serialize();
            }

            if (ContextMenu != null && ContextMenu.Enabled != false)
            {
                var contextMenu = ContextMenu.Serialize();
                settings["contextMenu"] = contextMenu.Count > 0 ? (object)contextMenu : true;
            }

            if (Ai != null)
            {
                settings["ai"] = Ai.Serialize();
            }

            if (Editable.HasValue())
            {
                // For example, "popup" becomes { mode: "popup" }.
                settings["editable"] = new Dictionary<string, object> { ["mode"] = Editable };
            }

            if (Selectable.HasValue())
            {
                settings["selectable"] = Selectable;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            // A flag is written only when its attribute is set; false is written explicitly.
            AddFlag(settings, "pageable", Pageable);
            AddFlag(settings, "sortable", Sortable);
            AddFlag(settings, "filterable", Filterable);
            AddFlag(settings, "groupable", Groupable);
            AddFlag(settings, "navigatable", Navigatable);
            AddFlag(settings, "resizable", Resizable);
            AddFlag(settings, "reorderable", Reorderable);
            AddFlag(settings, "scrollable", Scrollable);
            AddFlag(settings, "autoBind", AutoBind);

            if (Datasource != null)
            {
                // The data source is added after every other key.
                settings["dataSource"] = Datasource.Serialize();
            }

            return settings;
        }

        private void AddHandler(Dictionary<string, object> events, string name, string handler)
        {
            if (handler.HasValue())
            {
                events[name] = CreateHandler(handler);
            }
        }

        private static object Feature(bool? enabled, Dictionary<string, object> settings)
        {
            // Enabled false yields false. Otherwise the result is the settings dictionary, or true
            // when it is empty: null with {} gives true.
            if (enabled == false)
            {
                return false;
            }

            return settings.Any() ? settings : true;
        }

        private static void AddFlag(Dictionary<string, object> settings, string key, bool? value)
        {
            // A null value leaves the key out rather than writing null.
            if (value.HasValue)
            {
                settings[key] = value.Value;
            }
        }
    }
}
