/*
 * Sets the PromptBox text strings for the placeholder, the action button, and the action button
 * while loading. Each is written into the messages settings object from the constructor, and the
 * builder is returned to chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PromptBoxMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly PromptBoxMessagesSettings container;

        public PromptBoxMessagesSettingsBuilder(PromptBoxMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// This is a separate value from PromptBoxBuilder.Placeholder, which writes
        /// PromptBox.Placeholder rather than this messages object.
        /// </summary>
        public PromptBoxMessagesSettingsBuilder Placeholder(string value)
        {
            container.Placeholder = value;

            return this;
        }

        public PromptBoxMessagesSettingsBuilder ActionButton(string value)
        {
            container.ActionButton = value;

            return this;
        }

        public PromptBoxMessagesSettingsBuilder ActionButtonLoading(string value)
        {
            container.ActionButtonLoading = value;

            return this;
        }
    }
}
