namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Extensions;
    using System;
    using Kendo.Mvc.Resources;
    using Kendo.Mvc.Infrastructure.Implementation;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="AIPromptOutputAction"/>.
    /// </summary>
    public class AIPromptOutputActionBuilder : OutputActionBaseBuilder<AIPromptOutputActionBuilder>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptOutputActionBuilder"/> class.
        /// </summary>
        /// <param name="container">The object to be configured.</param>
        public AIPromptOutputActionBuilder(AIPromptOutputAction container) : base(container)
        {
            // Kept as the concrete AIPromptOutputAction so the members set below can be reached.
            Container = container;
        }

        protected AIPromptOutputAction Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the name of the icon to be displayed in the OutputAction
        /// </summary>
        /// <param name="value">The icon.</param>
        public AIPromptOutputActionBuilder Icon(string value)
        {
            // Clearing Name and Variant first keeps only one icon form set: the plain icon name
            // and the icon settings exclude each other, and the last call wins.
            Container.IconSettings.Name = null;
            Container.IconSettings.Variant = null;
            Container.Icon = value;

            return this;
        }

        /// <summary>
        /// Configures the icon settings of the action.
        /// </summary>
        /// <param name="configurator">The icon settings configurator.</param>
        public AIPromptOutputActionBuilder Icon(Action<AIPromptOutputActionIconSettingsBuilder> configurator)
        {
            // Icon is cleared before the settings are configured, the mirror image of the string
            // overload.
            Container.Icon = null;
            configurator(new AIPromptOutputActionIconSettingsBuilder(Container.IconSettings));

            return this;
        }

        /// <summary>
        /// Sets the name of the action.
        /// </summary>
        /// <param name="value">The value.</param>
        public AIPromptOutputActionBuilder Command(OutputActionType value)
        {
            // Command holds the serialized string form of the enum, not the enum value itself.
            Container.Command = value.Serialize();

            return this;
        }

        /// <summary>
        /// Sets the type of the action.
        /// </summary>
        /// <param name="value">The value.</param>
        public AIPromptOutputActionBuilder Type(ItemType value)
        {
            // Type goes into OutputActionType, a field separate from Command.
            Container.OutputActionType = value;

            return this;
        }
    }
}
