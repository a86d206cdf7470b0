/*
 * Gathers the message settings of the file manager's upload, move-confirm, delete-confirm and
 * rename-prompt dialogs into one nested dictionary that sits under the messages settings. Each
 * dialog tag helper assigns itself to the matching property through its own AddSelfToParent. This
 * instance attaches itself to the messages settings tag helper. SerializeSettings then asks each
 * attached child for its dictionary and keeps only the non-empty ones, so a dialogs tag whose
 * children set nothing contributes no entries.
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
    /// The Tag Helper counterpart of <see cref="Kendo.Mvc.UI.FileManager.MessagesSettings.DialogsSettings" />.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
    [HtmlTargetElement("dialogs", ParentTag = "messages", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("upload", "move-confirm", "delete-confirm", "rename-prompt")]
    [SuppressTagRendering]
    public class FileManagerMessagesDialogsSettingsTagHelper : TagHelperChildBase
    {

        public FileManagerMessagesDialogsSettingsTagHelper()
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
            // The parent is found by Type in context.Items. When no messages settings tag helper
            // is stored there, none of these dialog messages is attached.
            var parentKey = typeof(FileManagerMessagesSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                ((FileManagerMessagesSettingsTagHelper)context.Items[parentKey]).Dialogs = this;
            }
        }

        /// <inheritdoc />
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the message and labels of the upload dialog.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
        [HtmlAttributeNotBound]
        public FileManagerMessagesDialogsUploadSettingsTagHelper Upload { get; set; }
        /// <summary>
        /// Sets the message and labels of the Move confirmation dialog.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
        [HtmlAttributeNotBound]
        public FileManagerMessagesDialogsMoveConfirmSettingsTagHelper MoveConfirm { get; set; }
        /// <summary>
        /// Sets the message and labels of the delete confirmation dialog.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
        [HtmlAttributeNotBound]
        public FileManagerMessagesDialogsDeleteConfirmSettingsTagHelper DeleteConfirm { get; set; }
        /// <summary>
        /// Sets the message and labels of the item rename dialog.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
        [HtmlAttributeNotBound]
        public FileManagerMessagesDialogsRenamePromptSettingsTagHelper RenamePrompt { get; set; }

        /// <summary>
        /// All four children go through the same two checks. A null property means its tag was not
        /// written, and an empty child dictionary is dropped. For example, a rename-prompt tag with
        /// only a title set yields renamePrompt mapped to a dictionary holding just title, and no
        /// other keys.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Upload != null)
            {
                // Two tag helpers match an upload tag under dialogs. Each attaches only to the
                // parent whose Type key its own AddSelfToParent looks up, so this property is
                // filled by the messages variant, which contributes title, clear and done.
                var items = Upload.Serialize();
                if (items.Any())
                {
                    settings["upload"] = items;
                }
            }
            if (MoveConfirm != null)
            {
                var items = MoveConfirm.Serialize();
                if (items.Any())
                {
                    settings["moveConfirm"] = items;
                }
            }
            if (DeleteConfirm != null)
            {
                var items = DeleteConfirm.Serialize();
                if (items.Any())
                {
                    settings["deleteConfirm"] = items;
                }
            }
            // The result is keyed renamePrompt in camelCase, while the tag name is rename-prompt.
            if (RenamePrompt != null)
            {
                var items = RenamePrompt.Serialize();
                if (items.Any())
                {
                    settings["renamePrompt"] = items;
                }
            }
            // Returns an empty dictionary when no child is attached or every child serialized to
            // nothing, and the messages level then omits its dialogs key.
            return settings;
        }
    }
}
