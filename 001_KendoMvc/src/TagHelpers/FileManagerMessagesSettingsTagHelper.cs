/*
 * Forms the top of the file manager's messages tree, sitting directly inside the kendo-filemanager
 * tag. The toolbar, views, dialogs and preview-pane message tag helpers assign themselves to its
 * properties. It folds their dictionaries into one settings dictionary. It hands itself to the
 * file manager tag helper through AddSelfToParent, where Serialize can be called on it. Sections
 * that are missing or serialize to an empty dictionary are left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper counterpart of <see cref="Kendo.Mvc.UI.FileManager.MessagesSettings" />.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
    [HtmlTargetElement("messages", ParentTag = "kendo-filemanager", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("toolbar", "views", "dialogs", "preview-pane")]
    [SuppressTagRendering]
    public class FileManagerMessagesSettingsTagHelper : TagHelperChildBase
    {

        public FileManagerMessagesSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The file manager tag helper must be stored in context.Items under its Type key.
            // Otherwise nothing is attached and every message set inside this tag is lost.
            var parentKey = typeof(FileManagerTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                ((FileManagerTagHelper)context.Items[parentKey]).Messages = this;
            }
        }

        /// <inheritdoc />
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the message and labels of the toolbar.
        /// </summary>
        [HtmlAttributeNotBound]
        public FileManagerMessagesToolbarSettingsTagHelper Toolbar { get; set; }
        /// <summary>
        /// Sets the message and labels of the view menu.
        /// </summary>
        [HtmlAttributeNotBound]
        public FileManagerMessagesViewsSettingsTagHelper Views { get; set; }
        /// <summary>
        /// Sets the message and labels of the dialogs.
        /// </summary>
        [HtmlAttributeNotBound]
        public FileManagerMessagesDialogsSettingsTagHelper Dialogs { get; set; }
        /// <summary>
        /// Sets the message and labels of the preview pane.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
        [HtmlAttributeNotBound]
        public FileManagerMessagesPreviewPaneSettingsTagHelper PreviewPane { get; set; }

        /// <summary>
        /// Keys use camelCase, so the preview-pane tag becomes previewPane. A dialogs tag whose own
        /// dictionary comes back empty, such as a self-closing dialogs tag with no children, adds
        /// no dialogs key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Toolbar != null)
            {
                var items = Toolbar.Serialize();
                if (items.Any())
                {
                    settings["toolbar"] = items;
                }
            }
            if (Views != null)
            {
                var items = Views.Serialize();
                if (items.Any())
                {
                    settings["views"] = items;
                }
            }
            // Dialogs adds a further level of nesting. Its own dictionary can hold upload,
            // moveConfirm, deleteConfirm and renamePrompt sub-dictionaries.
            if (Dialogs != null)
            {
                var items = Dialogs.Serialize();
                if (items.Any())
                {
                    settings["dialogs"] = items;
                }
            }
            if (PreviewPane != null)
            {
                var items = PreviewPane.Serialize();
                if (items.Any())
                {
                    settings["previewPane"] = items;
                }
            }
            // The result is an empty dictionary when no section had content.
            return settings;
        }
    }
}
