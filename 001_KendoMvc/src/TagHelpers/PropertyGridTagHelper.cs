/*
 * Turns a kendo-propertygrid tag into an empty div carrying data-role="propertygrid", plus a
 * script that creates the PropertyGrid widget from the serialized options. Child tags fill Items,
 * Columns, ContextMenu and Toolbar on this instance while ProcessAsync awaits the child content,
 * so those references are in place before serialization reads them. SerializeSettings adds only
 * the options that were set, and SerializeEvents turns each named handler attribute into a client
 * handler.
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
    /// The tag helper of the PropertyGrid: renders its div and initialization script, with its
    /// items, columns, context menu and toolbar given by child tags and its features by attributes.
    /// </summary>
    [HtmlTargetElement("kendo-propertygrid")]
    public class PropertyGridTagHelper : TagHelperBase
    {
        public PropertyGridTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// The object whose properties the grid shows.
        /// </summary>
        public object Model { get; set; }

        /// <summary>
        /// Set by the items child tag; it stays null when that tag is absent, and then no items key
        /// is written.
        /// </summary>
        [HtmlAttributeNotBound]
        public PropertyGridItemsTagHelper Items { get; set; }

        [HtmlAttributeNotBound]
        public PropertyGridColumnsSettingsTagHelper Columns { get; set; }

        [HtmlAttributeNotBound]
        public PropertyGridContextMenuSettingsTagHelper ContextMenu { get; set; }

        [HtmlAttributeNotBound]
        public PropertyGridToolbarsTagHelper Toolbar { get; set; }

        public bool? EditMode { get; set; }

        public bool? Groupable { get; set; }

        public bool? Navigatable { get; set; }

        public bool? Resizable { get; set; }

        public bool? Scrollable { get; set; }

        public bool? ShowDetails { get; set; }

        public double? Height { get; set; }

        public double? Width { get; set; }

        public string OnBeforeEdit { get; set; }

        public string OnCancel { get; set; }

        public string OnCellClose { get; set; }

        public string OnChange { get; set; }

        public string OnCollapse { get; set; }

        public string OnColumnResize { get; set; }

        public string OnDataBinding { get; set; }

        public string OnDataBound { get; set; }

        public string OnEdit { get; set; }

        public string OnExcelExport { get; set; }

        public string OnExpand { get; set; }

        public string OnGroupCollapse { get; set; }

        public string OnGroupExpand { get; set; }

        public string OnPdfExport { get; set; }

        public string OnSave { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Runs the child tags before base processing, so Items, Columns, ContextMenu and
            // Toolbar are assigned by then.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id must exist before GenerateTag, which reads Id.
            GenerateId(output);

            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> { { "data-role", "propertygrid" } });

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clearing Content marks it as set, so markup from child tags is not written inside
            // the div.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "PropertyGrid", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var handlers = new Dictionary<string, string>
            {
                ["beforeEdit"] = OnBeforeEdit,
                ["cancel"] = OnCancel,
                ["cellClose"] = OnCellClose,
                ["change"] = OnChange,
                ["collapse"] = OnCollapse,
                ["columnResize"] = OnColumnResize,
                ["dataBinding"] = OnDataBinding,
                ["dataBound"] = OnDataBound,
                ["edit"] = OnEdit,
                ["excelExport"] = OnExcelExport,
                ["expand"] = OnExpand,
                ["groupCollapse"] = OnGroupCollapse,
                ["groupExpand"] = OnGroupExpand,
                ["pdfExport"] = OnPdfExport,
                ["save"] = OnSave
            };

            // Empty attributes are dropped; e.g. with only OnChange set to "onChange", the result
            // holds the single key "change" mapped to CreateHandler("onChange").
            return handlers.Where(handler => handler.Value.HasValue())
                .ToDictionary(handler => handler.Key, handler => (object)CreateHandler(handler.Value));
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Model != null)
            {
                // Stored as the object itself, not converted here.
                settings["model"] = Model;
            }

            if (Items != null && Items.Any())
            {
                // One dictionary per item tag, in the collection's enumeration order.
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            var columns = Columns?.Serialize();
            // Columns may be absent or may serialize to nothing; in either case no columns key is
            // written.
            if (columns != null && columns.Any())
            {
                settings["columns"] = columns;
            }

            // A context-menu tag switched off writes nothing, a bare one true.
            if (ContextMenu != null && ContextMenu.Enabled != false)
            {
                var contextMenu = ContextMenu.Serialize();
                settings["contextMenu"] = contextMenu.Any() ? (object)contextMenu : true;
            }

            if (Toolbar != null && Toolbar.Any())
            {
                // Each toolbar button serializes itself; a button with no attributes still
                // appears, as an empty dictionary.
                settings["toolbar"] = Toolbar.Select(button => button.Serialize()).ToList();
            }

            // Only flags that were given a value are written, as plain booleans; e.g.
            // groupable="false" writes "groupable": false, while an omitted scrollable writes
            // nothing.
            var flags = new Dictionary<string, bool?>
            {
                ["editMode"] = EditMode,
                ["groupable"] = Groupable,
                ["navigatable"] = Navigatable,
                ["resizable"] = Resizable,
                ["scrollable"] = Scrollable,
                ["showDetails"] = ShowDetails
            };

            foreach (var flag in flags.Where(flag => flag.Value.HasValue))
            {
                settings[flag.Key] = flag.Value.Value;
            }

            if (Height.HasValue)
            {
                // Height and Width are written only when given.
                settings["height"] = Height;
            }

            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            return settings;
        }
    }
}
