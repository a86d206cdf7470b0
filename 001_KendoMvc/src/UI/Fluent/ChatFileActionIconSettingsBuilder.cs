/*
 * Fluent builder for the icon settings of a chat file action; Name and Variant each overwrite one
 * property on the wrapped instance and return the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChatFileActionIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds the instance passed to the constructor, so every write lands on that caller-held
        /// object.
        /// </summary>
        private readonly ChatFileActionIconSettings container;

        public ChatFileActionIconSettingsBuilder(ChatFileActionIconSettings settings)
        {
            container = settings;
        }

        [System.ComponentModel.Description("")]
        public ChatFileActionIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatFileActionIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
