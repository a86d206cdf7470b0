namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using Kendo.Mvc.Rendering;
    

    /// <summary>
    /// Represents the messages widget serialization settings.
    /// </summary>
    public class CheckpointMessagesSettings : JsonObject
    {
        public CheckpointMessagesSettings() { }

        /// <summary>
        /// Specifies the label of Checkpoint start over button.
        /// </summary>
        public string StartOver { get; set; }

        /// <summary>
        /// Specifies the label of Checkpoint restore button.
        /// </summary>
        public string Restore { get; set; }

        /// <summary>
        /// Specifies the label of Checkpoint redo button.
        /// </summary>
        public string Redo { get; set; }

        /// <summary>
        /// Specifies the text when the Checkpoint is restored.
        /// </summary>
        public string CheckpointRestoredText { get; set; }

        /// <summary>
        /// Only labels with text are written, so an empty string leaves the client default label
        /// rather than blanking it.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (StartOver.HasValue())
            {
                json["startOver"] = StartOver;
            }

            if (Restore.HasValue())
            {
                json["restore"] = Restore;
            }

            if (Redo.HasValue())
            {
                json["redo"] = Redo;
            }

            // The restored text uses its own key, independent of the three button labels.
            if (CheckpointRestoredText.HasValue())
            {
                json["checkpointRestoredText"] = CheckpointRestoredText;
            }
        }
    }
}
