/*
 * Groups the text sets of four file manager dialogs (upload, move confirmation, delete
 * confirmation and rename prompt) into one nested object. The constructor creates every group, so
 * Serialize calls ToJson on each one directly. Each group is nested under its own key only when
 * its JSON has any entry, so a group with no texts set adds nothing.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts of the dialogs of the file manager.
    /// </summary>
    public class FileManagerMessagesDialogsSettings : JsonObject
    {
        /// <summary>
        /// Every group starts empty, so it adds nothing to the output until one of its texts is
        /// given.
        /// </summary>
        public FileManagerMessagesDialogsSettings()
        {
            Upload = new FileManagerMessagesDialogsUploadSettings();
            MoveConfirm = new FileManagerMessagesDialogsMoveConfirmSettings();
            DeleteConfirm = new FileManagerMessagesDialogsDeleteConfirmSettings();
            RenamePrompt = new FileManagerMessagesDialogsRenamePromptSettings();
        }

        public FileManagerMessagesDialogsUploadSettings Upload { get; set; }

        public FileManagerMessagesDialogsMoveConfirmSettings MoveConfirm { get; set; }

        public FileManagerMessagesDialogsDeleteConfirmSettings DeleteConfirm { get; set; }

        public FileManagerMessagesDialogsRenamePromptSettings RenamePrompt { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Example: if only Upload.Title passes HasValue(), the result holds just "upload" with
            // its single "title" entry, and the other three keys are absent.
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
