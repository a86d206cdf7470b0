namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent API for configuring an output action of the InlineAIPrompt.
    /// </summary>
    public class InlineAIPromptOutputActionBuilder : OutputActionBaseBuilder<InlineAIPromptOutputActionBuilder>
    {
        private readonly InlineAIPromptOutputAction container;

        public InlineAIPromptOutputActionBuilder(InlineAIPromptOutputAction outputAction) : base(outputAction)
        {
            container = outputAction;
        }

        /// <summary>
        /// Configures the icon of the output action button.
        /// </summary>
        public InlineAIPromptOutputActionBuilder Icon(Action<InlineAIPromptOutputActionIconSettingsBuilder> configurator)
        {
            configurator(new InlineAIPromptOutputActionIconSettingsBuilder(container.IconSettings));

            return this;
        }

        /// <summary>
        /// Sets the built-in command of the output action.
        /// </summary>
        public InlineAIPromptOutputActionBuilder Type(InlineAIPromptOutputActionType value)
        {
            container.OutputActionType = value;

            return this;
        }
    }
}
