namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;

    public class FormMessagesSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// Each method sets one text on this shared object, and texts that are never set keep the
        /// object's own values. The last call for a text wins.
        /// </summary>
        private readonly FormMessagesSettings container;

        public FormMessagesSettingsBuilder(FormMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the <see cref="FormMessagesSettings.Submit"/> property.
        /// Defines the submit button default text.
        /// </summary>
        /// <param name="value">The label text.</param>
        public FormMessagesSettingsBuilder<T> Submit(string value)
        {
            // The text is stored as given, and no check is made for null.
            container.Submit = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormMessagesSettings.Clear"/> property.
        /// Defines the clear button default text.
        /// </summary>
        /// <param name="value">The label text.</param>
        public FormMessagesSettingsBuilder<T> Clear(string value)
        {
            container.Clear = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormMessagesSettings.Optional"/> property.
        /// Defines the optional fields label text.
        /// </summary>
        /// <param name="value">The label text.</param>
        public FormMessagesSettingsBuilder<T> Optional(string value)
        {
            container.Optional = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormMessagesSettings.SmartPaste"/> property.
        /// Defines the smart paste component text.
        /// </summary>
        /// <param name="value">The label text.</param>
        public FormMessagesSettingsBuilder<T> SmartPaste(string value)
        {
            container.SmartPaste = value;

            return this;
        }
    }
}
