using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring the command icon.
    /// </summary>
    public class AIPromptViewPromptCommandIconSettingsBuilder: IHideObjectMembers
    {
        /// <summary>
        /// Each setter writes straight into this object and returns the builder, so calls chain and
        /// a later call to the same setter overwrites the earlier value.
        /// </summary>
        private readonly AIPromptViewPromptCommandIconSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptViewPromptCommandIconSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public AIPromptViewPromptCommandIconSettingsBuilder(AIPromptViewPromptCommandIconSettings settings)
        {
            // The settings object is not checked for null, so a null here only fails at the first
            // setter call.
            container = settings;
        }

        /// <summary>
        /// Sets the icon name.
        /// </summary>
        public AIPromptViewPromptCommandIconSettingsBuilder Name(string value)
        {
            // The name is stored as given; an empty or null value is not checked here.
            container.Name = value;
            return this;
        }
        /// <summary>
        /// Sets the icon variant.
        /// </summary>
        public AIPromptViewPromptCommandIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
