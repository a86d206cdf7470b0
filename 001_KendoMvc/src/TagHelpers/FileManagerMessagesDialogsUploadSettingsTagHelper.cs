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
    /// The Tag Helper counterpart of <see cref="FileManager.MessagesSettings.DialogsSettings.UploadSettings" />.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "The casing is intentionally left unchanged to remain consistent with the parser.")]
    [HtmlTargetElement("upload", ParentTag = "dialogs", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class FileManagerMessagesDialogsUploadSettingsTagHelper : TagHelperChildBase
    {

        public FileManagerMessagesDialogsUploadSettingsTagHelper()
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
            // Shares the upload tag name with FileManagerDialogsUploadSettingsTagHelper. This one
            // attaches only when the enclosing dialogs tag is the messages one, found by its type
            // in context.Items.
            var parentKey = typeof(FileManagerMessagesDialogsSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                ((FileManagerMessagesDialogsSettingsTagHelper)context.Items[parentKey]).Upload = this;
            }
        }

        /// <inheritdoc />
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the dialog title.
        /// </summary>
        /// <remarks>Defaults to <c>"Upload"</c> when not specified.</remarks>
        public string Title { get; set; }
        /// <summary>
        /// Sets the label of the "Clear all" link shown in the dialog when multiple files are queued.
        /// </summary>
        /// <remarks>Defaults to <c>"Clear all"</c> when not specified.</remarks>
        public string Clear { get; set; }
        /// <summary>
        /// Sets the label of the "Done" button shown in the dialog when multiple files are queued.
        /// </summary>
        /// <remarks>Defaults to <c>"Done"</c> when not specified.</remarks>
        public string Done { get; set; }

        /// <summary>
        /// Only the three texts are sent. An unset one is omitted so the default in the remarks
        /// applies, and with none set the empty result makes the parent drop the upload key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Title?.HasValue() == true)
            {
                settings["title"] = Title;
            }
            if (Clear?.HasValue() == true)
            {
                settings["clear"] = Clear;
            }
            if (Done?.HasValue() == true)
            {
                settings["done"] = Done;
            }
            return settings;
        }
    }
}
