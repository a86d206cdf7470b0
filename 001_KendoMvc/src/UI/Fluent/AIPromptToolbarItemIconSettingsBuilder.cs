namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the icon settings of an AIPrompt toolbar item.
    /// </summary>
    public class AIPromptToolbarItemIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The settings object is held by reference, so every call writes straight into the toolbar
        /// item's icon settings.
        /// </summary>
        private readonly AIPromptToolbarItemIconSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptToolbarItemIconSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The <see cref="AIPromptToolbarItemIconSettings"/> object to be configured.</param>
        public AIPromptToolbarItemIconSettingsBuilder(AIPromptToolbarItemIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the icon name.
        /// </summary>
        /// <param name="value">The name of the icon.</param>
        /// <returns></returns>
        public AIPromptToolbarItemIconSettingsBuilder Name(string value)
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
        public AIPromptToolbarItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            // Returning the same builder lets Name and Variant be chained in either order.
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
