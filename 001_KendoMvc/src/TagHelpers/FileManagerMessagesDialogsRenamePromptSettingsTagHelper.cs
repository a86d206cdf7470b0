using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper counterpart of <see cref="Kendo.Mvc.UI.FileManager.MessagesSettings.DialogsSettings.RenamePromptSettings" />.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
    [HtmlTargetElement("rename-prompt", ParentTag = "dialogs", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class FileManagerMessagesDialogsRenamePromptSettingsTagHelper : TagHelperChildBase
    {

        public FileManagerMessagesDialogsRenamePromptSettingsTagHelper()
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
            // Attaches only inside the messages dialogs tag. The cast assumes the entry under that
            // type key holds that type, and throws InvalidCastException otherwise.
            var parentKey = typeof(FileManagerMessagesDialogsSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                ((FileManagerMessagesDialogsSettingsTagHelper)context.Items[parentKey]).RenamePrompt = this;
            }
        }

        /// <inheritdoc />
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the title of the dialog.
        /// </summary>
        /// <remarks>Defaults to <c>"Rename"</c> when not specified.</remarks>
        public string Title { get; set; }
        /// <summary>
        /// Sets the content of the dialog.
        /// </summary>
        /// <remarks>Defaults to <c>"Rename item to:"</c> when not specified.</remarks>
        public string Content { get; set; }
        /// <summary>
        /// Sets the text of the OK button.
        /// </summary>
        /// <remarks>Defaults to <c>"OK"</c> when not specified.</remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
        public string OkText { get; set; }
        /// <summary>
        /// Sets the text of the Cancel button.
        /// </summary>
        /// <remarks>Defaults to <c>"Cancel"</c> when not specified.</remarks>
        public string Cancel { get; set; }
        /// <summary>
        /// Sets the aria-label of the close button.
        /// </summary>
        /// <remarks>Defaults to <c>"Close dialog"</c> when not specified.</remarks>
        public string Close { get; set; }

        /// <summary>
        /// Each text is written only when set, so an omitted attribute leaves the default named in
        /// its remarks. For example, with no OkText the OK button keeps "OK". A rename-prompt tag
        /// with no attributes returns an empty dictionary, which the parent then leaves out.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Title?.HasValue() == true)
            {
                settings["title"] = Title;
            }
            if (Content?.HasValue() == true)
            {
                settings["content"] = Content;
            }
            if (OkText?.HasValue() == true)
            {
                // Keys are the browser-side option names, so okText must keep this exact casing
                // even though the property is OkText.
                settings["okText"] = OkText;
            }
            if (Cancel?.HasValue() == true)
            {
                settings["cancel"] = Cancel;
            }
            if (Close?.HasValue() == true)
            {
                settings["close"] = Close;
            }
            return settings;
        }
    }
}
