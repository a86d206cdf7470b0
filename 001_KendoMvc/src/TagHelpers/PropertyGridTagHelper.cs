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

        public string OnChange { get; set; }

        public string OnEdit { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> { { "data-role", "propertygrid" } });

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "PropertyGrid", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnEdit.HasValue())
            {
                events["edit"] = CreateHandler(OnEdit);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Model != null)
            {
                settings["model"] = Model;
            }

            if (Items != null && Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            var columns = Columns?.Serialize();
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
                settings["toolbar"] = Toolbar.Select(button => button.Serialize()).ToList();
            }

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
