/*
 * Renders a tree list as an empty div and emits the script that initializes the client TreeList
 * widget on it. Child tags run first and fill the unbound properties for columns, filtering,
 * toolbar, editing and data source. SerializeSettings then merges these with the attribute flags.
 * Where an attribute and a child tag map to the same key, the later assignment wins, so the
 * editable child tag overrides the Editable flag. Event handlers and settings are written only
 * when set.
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
    /// The tag helper of the TreeList: renders its div and initialization script, with its
    /// columns, filtering and data source given by child tags and its features by attributes.
    /// </summary>
    [HtmlTargetElement("kendo-treelist")]
    public class TreeListTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public TreeListTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        [HtmlAttributeNotBound]
        public TreeListColumnsTagHelper Columns { get; set; }

        [HtmlAttributeNotBound]
        public TreeListFilterableSettingsTagHelper Filterable { get; set; }

        [HtmlAttributeNotBound]
        public TreeListToolbarsTagHelper Toolbar { get; set; }

        [HtmlAttributeNotBound]
        public TreeListEditableSettingsTagHelper EditableSettings { get; set; }

        public bool? Sortable { get; set; }

        public bool? Pageable { get; set; }

        public bool? Editable { get; set; }

        public bool? Navigatable { get; set; }

        public bool? Resizable { get; set; }

        public bool? Reorderable { get; set; }

        public bool? Selectable { get; set; }

        public bool? AutoBind { get; set; }

        public string Height { get; set; }

        public string OnChange { get; set; }

        public string OnDataBound { get; set; }

        public string OnExpand { get; set; }

        public string OnCollapse { get; set; }

        public string OnDataBinding { get; set; }

        public string OnEdit { get; set; }

        public string OnRemove { get; set; }

        public string OnSave { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id must exist before GenerateTag receives Id and Name.
            GenerateId(output);

            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // The child markup is cleared so only the empty div is output.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // Selector targets the div written by WriteHtml.
            return Initializer.Initialize(Selector, "TreeList", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Each event is added only when its handler name has a value; with none set, the
            // dictionary is empty.
            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnDataBound.HasValue())
            {
                events["dataBound"] = CreateHandler(OnDataBound);
            }

            if (OnExpand.HasValue())
            {
                events["expand"] = CreateHandler(OnExpand);
            }

            if (OnCollapse.HasValue())
            {
                events["collapse"] = CreateHandler(OnCollapse);
            }

            if (OnDataBinding.HasValue())
            {
                events["dataBinding"] = CreateHandler(OnDataBinding);
            }

            if (OnEdit.HasValue())
            {
                events["edit"] = CreateHandler(OnEdit);
            }

            if (OnRemove.HasValue())
            {
                events["remove"] = CreateHandler(OnRemove);
            }

            if (OnSave.HasValue())
            {
                events["save"] = CreateHandler(OnSave);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Base settings come first; keys below overwrite same-named base keys.
            var settings = base.SerializeSettings();

            if (Columns != null && Columns.Any())
            {
                // Columns are serialized in list order, each recursing into its own nested
                // columns.
                settings["columns"] = Columns.Select(column => column.Serialize()).ToList();
            }

            // A filterable tag that is switched off writes false; one with settings writes them.
            if (Filterable != null)
            {
                var filterable = Filterable.Serialize();
                // A bare filterable tag whose Enabled is unset and whose settings serialize empty
                // yields true, which turns filtering on with its defaults.
                settings["filterable"] = Filterable.Enabled == false ? false : (filterable.Any() ? (object)filterable : true);
            }

            // Gathers the on/off attributes so one loop writes only those that were set.
            var flags = new Dictionary<string, bool?>
            {
                ["sortable"] = Sortable,
                ["pageable"] = Pageable,
                ["editable"] = Editable,
                ["navigatable"] = Navigatable,
                ["resizable"] = Resizable,
                ["reorderable"] = Reorderable,
                ["selectable"] = Selectable,
                ["autoBind"] = AutoBind
            };

            foreach (var flag in flags.Where(flag => flag.Value.HasValue))
            {
                // Unwraps the bool? to a plain bool; for example Sortable=true with Pageable unset
                // writes only "sortable": true.
                settings[flag.Key] = flag.Value.Value;
            }

            if (Toolbar != null && Toolbar.Any())
            {
                // An empty toolbar writes no "toolbar" key.
                settings["toolbar"] = Toolbar.Select(button => button.Serialize()).ToList();
            }

            // An editable tag switched off writes false, one with settings writes them.
            if (EditableSettings != null)
            {
                var editable = EditableSettings.Serialize();
                // This runs after the flags loop, so an editable tag replaces the Editable
                // attribute. A bare tag with no mode and no move writes true.
                settings["editable"] = EditableSettings.Enabled == false ? false : (editable.Any() ? (object)editable : true);
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            if (Datasource != null)
            {
                // The data source helper's serialized form is written when one was attached.
                settings["dataSource"] = Datasource.Serialize();
            }

            return settings;
        }
    }
}
