/*
 * Combines the four file manager dialogs into one object: upload, move confirm, delete confirm and
 * rename prompt. Each dialog goes under its own key, and only if it serialized to at least one
 * entry, so an object with none of them configured writes nothing.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The dialogs of the file manager.
    /// </summary>
    public class FileManagerDialogsSettings : JsonObject
    {
        public FileManagerDialogsSettings()
        {
            // All four dialogs are built here; Serialize calls ToJson on each without a check, so
            // none of them may be set to null.
            Upload = new FileManagerDialogsUploadSettings();
            MoveConfirm = new FileManagerDialogsMoveConfirmSettings();
            DeleteConfirm = new FileManagerDialogsDeleteConfirmSettings();
            RenamePrompt = new FileManagerDialogsRenamePromptSettings();
        }

        public FileManagerDialogsUploadSettings Upload { get; set; }

        public FileManagerDialogsMoveConfirmSettings MoveConfirm { get; set; }

        public FileManagerDialogsDeleteConfirmSettings DeleteConfirm { get; set; }

        public FileManagerDialogsRenamePromptSettings RenamePrompt { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // For example, if only the delete dialog has a title, the result holds just
            // "deleteConfirm" with that one title.
            var upload = Upload.ToJson();
            if (upload.Any())
            {
                json["upload"] = upload;
            }

            var moveConfirm = MoveConfirm.ToJson();
            if (moveConfirm.Any())
            {
                json["moveConfirm"] = moveConfirm;
            }

            var deleteConfirm = DeleteConfirm.ToJson();
            if (deleteConfirm.Any())
            {
                json["deleteConfirm"] = deleteConfirm;
            }

            var renamePrompt = RenamePrompt.ToJson();
            if (renamePrompt.Any())
            {
                json["renamePrompt"] = renamePrompt;
            }
        }
    }
}
