namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the icon settings of an AIPrompt output action.
    /// </summary>
    public class AIPromptOutputActionIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The settings object is held by reference, so every call writes straight into the output
        /// action's icon settings.
        /// </summary>
        private readonly AIPromptOutputActionIconSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptOutputActionIconSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The <see cref="AIPromptOutputActionIconSettings"/> object to be configured.</param>
        public AIPromptOutputActionIconSettingsBuilder(AIPromptOutputActionIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the icon name.
        /// </summary>
        /// <param name="value">The name of the icon.</param>
        /// <returns></returns>
        public AIPromptOutputActionIconSettingsBuilder Name(string value)
        {
            // The value is stored as given, null included; a later call replaces an earlier one.
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Specifies the icon variant.
        /// </summary>
        /// <param name="value">The variant of the icon.</param>
        /// <returns></returns>
        public AIPromptOutputActionIconSettingsBuilder Variant(string value)
        {
            // Unlike the other icon builders, the variant here is a plain string, so any text is
            // accepted without checks.
            container.Variant = value;

            return this;
        }

        /// <summary>
        /// Explicit implementation keeps GetType off the fluent surface while still returning the
        /// runtime type.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
