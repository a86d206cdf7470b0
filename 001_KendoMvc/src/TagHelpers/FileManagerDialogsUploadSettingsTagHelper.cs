/*
 * Holds the width, title, closable flag, body content and child actions of the file manager's
 * upload dialog, and turns them into a settings dictionary with camelCase keys. AddSelfToParent
 * attaches this instance to the enclosing dialogs settings tag helper. The nested actions tag
 * helper later assigns itself to Actions. SerializeSettings then writes only the options that were
 * actually set.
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
    /// The Tag Helper counterpart of <see cref="Kendo.Mvc.UI.FileManager.DialogsSettings.UploadSettings" />.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
    [HtmlTargetElement("upload", ParentTag = "dialogs", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("actions")]
    [SuppressTagRendering]
    public class FileManagerDialogsUploadSettingsTagHelper : TagHelperChildBase
    {

        public FileManagerDialogsUploadSettingsTagHelper()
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
            // The lookup uses the parent's Type as the context.Items key. When the key is absent,
            // the settings stay unattached and are not part of any parent's output.
            var parentKey = typeof(FileManagerDialogsSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                ((FileManagerDialogsSettingsTagHelper)context.Items[parentKey]).Upload = this;
            }
        }

        /// <inheritdoc />
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Configures the width of the dialog.
        /// </summary>
        /// <remarks>Defaults to <c>500</c> when not specified.</remarks>
        public Double? Width { get; set; }
        /// <summary>
        /// Sets the title of the dialog.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Determines whether the dialog close button is enabled.
        /// </summary>
        public bool? Closable { get; set; }
        /// <summary>
        /// Sets a body content for the dialog.
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// Sets the actions displayed in the dialog.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
        [HtmlAttributeNotBound]
        public FileManagerDialogsUploadSettingsActionsTagHelper Actions { get; set; }

        /// <summary>
        /// Unset options produce no key instead of a null value. For example, Width = 400 with
        /// everything else unset yields a dictionary holding only width = 400.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            // With a null Title the null-conditional gives null, which fails the == true test.
            // Null strings and strings that HasValue rejects are therefore both skipped, and
            // Content below follows the same rule.
            if (Title?.HasValue() == true)
            {
                settings["title"] = Title;
            }
            if (Closable.HasValue)
            {
                settings["closable"] = Closable;
            }
            if (Content?.HasValue() == true)
            {
                settings["content"] = Content;
            }
            if (Actions != null)
            {
                // Select is deferred, so the dictionary stores a lazy sequence rather than a list.
                // The Any check below, and every later enumeration of the stored value, calls
                // Serialize on each action again.
                var list = Actions.Select(i =>
                {
                    return i.Serialize();
                });
                // An actions tag with no action children leaves the actions key out entirely
                // rather than writing an empty sequence.
                if (list.Any())
                {
                    settings["actions"] = list;
                }
            }
            return settings;
        }
    }
}
