/*
 * Renders the file manager as an empty div with an id and builds its initialization script.
 * Processing first runs the child content so the datasource and the toolbar, views, dialogs,
 * breadcrumb, context-menu, upload and messages children can store themselves on this instance;
 * only then does the base processing run. SerializeSettings merges the scalar attributes, the
 * datasource and every child group that produced entries into one dictionary, and SerializeEvents
 * adds the open handler.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the file manager: its div and initialization script, with the files from
    /// a nested datasource, and the toolbar, views, dialogs, breadcrumb, context menu, upload and texts of its child tags.
    /// </summary>
    [HtmlTargetElement("kendo-filemanager")]
    [RestrictChildren("datasource", "toolbar", "views", "dialogs", "breadcrumb", "context-menu", "upload", "messages")]
    public class FileManagerTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public FileManagerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerToolbarSettingsTagHelper Toolbar { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerViewsSettingsTagHelper Views { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerDialogsSettingsTagHelper Dialogs { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerBreadcrumbSettingsTagHelper Breadcrumb { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerContextMenuSettingsTagHelper ContextMenu { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerUploadSettingsTagHelper Upload { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerMessagesSettingsTagHelper Messages { get; set; }

        public string UploadUrl { get; set; }

        public string InitialView { get; set; }

        public double? Height { get; set; }

        public string OnOpen { get; set; }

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
            // Clearing the content keeps any markup between the tags out of the div the widget is
            // built in.
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            // The widget is created on the element found by Selector, under the client name
            // "FileManager".
            return Initializer.Initialize(Selector, "FileManager", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Entries set below replace any key of the same name that the base already put in.
            var settings = base.SerializeSettings();

            if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }

            if (UploadUrl.HasValue())
            {
                settings["uploadUrl"] = UploadUrl;
            }

            if (InitialView.HasValue())
            {
                settings["initialView"] = InitialView;
            }

            if (Height.HasValue)
            {
                settings["height"] = Height;
            }

            // Each group is null when its child tag is absent, and an absent or empty group is
            // filtered out next. A breadcrumb tag with no icon children therefore writes no
            // "breadcrumb" key.
            var groups = new Dictionary<string, Dictionary<string, object>>
            {
                ["toolbar"] = Toolbar?.Serialize(),
                ["views"] = Views?.Serialize(),
                ["dialogs"] = Dialogs?.Serialize(),
                ["breadcrumb"] = Breadcrumb?.Serialize(),
                ["contextMenu"] = ContextMenu?.Serialize(),
                ["upload"] = Upload?.Serialize(),
                ["messages"] = Messages?.Serialize()
            };

            foreach (var group in groups.Where(g => g.Value != null && g.Value.Any()))
            {
                settings[group.Key] = group.Value;
            }

            // When the toolbar child gave no entries yet has Enabled set, Enabled itself becomes
            // the toolbar option. A toolbar that did give entries keeps them, and Enabled is not
            // written here.
            if (!settings.ContainsKey("toolbar") && Toolbar?.Enabled != null)
            {
                settings["toolbar"] = Toolbar.Enabled;
            }

            return settings;
        }
    }
}
