/*
 * Serializes the delete-confirmation dialog's options. Width, title, closable flag and content are
 * written only when set, and the buttons are written as a list only when there is at least one.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A dialog of the file manager: its size, title, content and buttons.
    /// </summary>
    public class FileManagerDialogsDeleteConfirmSettings : JsonObject
    {
        public FileManagerDialogsDeleteConfirmSettings()
        {
            // The action list starts empty and must stay non-null, because Serialize calls Any on
            // it.
            Actions = new List<FileManagerDialogsDeleteConfirmSettingsAction>();
        }

        public double? Width { get; set; }

        public string Title { get; set; }

        public bool? Closable { get; set; }

        public string Content { get; set; }

        public List<FileManagerDialogsDeleteConfirmSettingsAction> Actions { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Width.HasValue)
            {
                json["width"] = Width;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            // Closable is written when set, even if false, so the dialog can be made non-closable
            // explicitly.
            if (Closable.HasValue)
            {
                json["closable"] = Closable;
            }

            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            // An empty action list adds no "actions" key.
            if (Actions.Any())
            {
                json["actions"] = Actions.ToJson();
            }
        }
    }
}
