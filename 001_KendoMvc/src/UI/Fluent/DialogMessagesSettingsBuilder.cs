/*
 * Writes the Dialog's message texts into a DialogMessagesSettings object held by reference, one
 * property per setter, and returns this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the messages of a Dialog.
    /// </summary>
    public class DialogMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly DialogMessagesSettings container;

        public DialogMessagesSettingsBuilder(DialogMessagesSettings settings)
        {
            container = settings;
        }

        public DialogMessagesSettingsBuilder Close(string value)
        {
            container.Close = value;
            return this;
        }

        /// <summary>
        /// Strings are stored as given; a null or empty text is not replaced here.
        /// </summary>
        public DialogMessagesSettingsBuilder PromptInput(string value)
        {
            container.PromptInput = value;
            return this;
        }
    }
}
