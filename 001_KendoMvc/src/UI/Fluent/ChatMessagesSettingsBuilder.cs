/*
 * Writes text options onto a ChatMessagesSettings object supplied by the caller. Each setter
 * assigns one string property and returns the same builder, so calls can be chained. The builder
 * keeps only a reference to that object, so every change lands directly on the caller's settings,
 * and a later call for the same option overwrites the earlier value. Four methods are marked
 * obsolete: they accept a value but store nothing.
 */
using Kendo.Mvc.Extensions;
using System;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChatMessagesSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This is the caller's own settings object, not a copy, so all setters change state that
        /// the caller and any other holders of the reference can see.
        /// </summary>
        private readonly ChatMessagesSettings container;

        /// <summary>
        /// There is no null check here, so passing null only fails later, with a
        /// NullReferenceException on the first setter call.
        /// </summary>
        public ChatMessagesSettingsBuilder(ChatMessagesSettings settings)
        {
            container = settings;
        }

        public ChatMessagesSettingsBuilder DownloadAll(string value)
        {
            // Returning this is what allows chains such as DownloadAll(a).SendButton(b) to
            // configure several options in one expression.
            container.DownloadAll = value;
            return this;
        }

        public ChatMessagesSettingsBuilder FileButton(string value)
        {
            container.FileButton = value;
            return this;
        }

        public ChatMessagesSettingsBuilder MessageListLabel(string value)
        {
            container.MessageListLabel = value;
            return this;
        }

        public ChatMessagesSettingsBuilder OtherMessageDeleted(string value)
        {
            container.OtherMessageDeleted = value;
            return this;
        }

        public ChatMessagesSettingsBuilder Placeholder(string value)
        {
            container.Placeholder = value;
            return this;
        }

        public ChatMessagesSettingsBuilder SelfMessageDeleted(string value)
        {
            container.SelfMessageDeleted = value;
            return this;
        }

        public ChatMessagesSettingsBuilder SendButton(string value)
        {
            container.SendButton = value;
            return this;
        }

        public ChatMessagesSettingsBuilder SendButtonLoading(string value)
        {
            container.SendButtonLoading = value;
            return this;
        }

        public ChatMessagesSettingsBuilder SpeechToTextButton(string value)
        {
            container.SpeechToTextButton = value;
            return this;
        }

        public ChatMessagesSettingsBuilder PinnedMessageCloseButton(string value)
        {
            container.PinnedMessageCloseButton = value;
            return this;
        }

        public ChatMessagesSettingsBuilder ReplyMessageCloseButton(string value)
        {
            container.ReplyMessageCloseButton = value;
            return this;
        }

        public ChatMessagesSettingsBuilder FileMenuButton(string value)
        {
            container.FileMenuButton = value;
            return this;
        }

        /// <summary>
        /// The value is ignored and the container is left unchanged. Returning this keeps existing
        /// call chains compiling, with an obsolete warning.
        /// </summary>
        [Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases.")]
        public ChatMessagesSettingsBuilder And(string value)
        {
            return this;
        }

        [Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases.")]
        public ChatMessagesSettingsBuilder AreTyping(string value)
        {
            return this;
        }

        [Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases.")]
        public ChatMessagesSettingsBuilder IsTyping(string value)
        {
            return this;
        }

        [Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases.")]
        public ChatMessagesSettingsBuilder ToggleButton(string value)
        {
            return this;
        }
    }
}
