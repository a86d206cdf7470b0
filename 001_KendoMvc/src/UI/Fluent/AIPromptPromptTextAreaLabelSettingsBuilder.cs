using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="AIPromptPromptTextAreaLabelSettings" />.
    /// </summary>
    /// <seealso cref="Kendo.Mvc.Infrastructure.IHideObjectMembers" />
    public class AIPromptPromptTextAreaLabelSettingsBuilder : IHideObjectMembers
    {
        private readonly AIPromptPromptTextAreaLabelSettings container;

        /// <summary>
        /// Edits the label settings object held by the text area settings in place, so changes
        /// apply with no separate build step.
        /// </summary>
        public AIPromptPromptTextAreaLabelSettingsBuilder(AIPromptPromptTextAreaLabelSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the content of the label.
        /// </summary>
        /// <param name="value">The content of the label.</param>
        public AIPromptPromptTextAreaLabelSettingsBuilder Content(string value)
        {
            container.Content = value;

            return this;
        }

        /// <summary>
        /// Specifies the floating mode of the label.
        /// </summary>
        /// <param name="value">A boolean value specifying whether the label is in floating mode.</param>
        public AIPromptPromptTextAreaLabelSettingsBuilder Floating(bool value)
        {
            // Content and Floating are independent; setting one leaves the other unchanged.
            container.Floating = value;

            return this;
        }
    }
}
