namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Writes straight into the settings object it wraps, so every call changes the component's
    /// messages in place.
    /// </summary>
    public class CheckpointMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly CheckpointMessagesSettings container;

        public CheckpointMessagesSettingsBuilder(CheckpointMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Configures the text of the start over message.
        /// </summary>
        public CheckpointMessagesSettingsBuilder StartOver(string value)
        {
            // Stored as given; null or empty text is not checked here.
            container.StartOver = value;

            return this;
        }

        /// <summary>
        /// Configures the text of the restore message.
        /// </summary>
        public CheckpointMessagesSettingsBuilder Restore(string value)
        {
            container.Restore = value;

            return this;
        }

        /// <summary>
        /// Configures the text of the redo message.
        /// </summary>
        public CheckpointMessagesSettingsBuilder Redo(string value)
        {
            container.Redo = value;

            return this;
        }

        /// <summary>
        /// Configures the text for the state that represents a restored checkpoint.
        /// </summary>
        public CheckpointMessagesSettingsBuilder CheckpointRestoredText(string value)
        {
            // Each setter returns this, so calls chain, and calling one twice keeps the last
            // value.
            container.CheckpointRestoredText = value;

            return this;
        }

        /// <summary>
        /// Explicit implementation of IHideObjectMembers, which keeps GetType out of the fluent
        /// member list while still returning the runtime type.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
