using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="AIPromptPromptTextAreaSettings" />.
    /// </summary>
    /// <seealso cref="Kendo.Mvc.Infrastructure.IHideObjectMembers" />
    public class AIPromptPromptTextAreaSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// All setters write into the text area settings held by the component; values are stored
        /// without validation.
        /// </summary>
        private readonly AIPromptPromptTextAreaSettings container;

        public AIPromptPromptTextAreaSettingsBuilder(AIPromptPromptTextAreaSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Configures the input mode of the TextArea component.
        /// </summary>
        /// <param name="value">The input mode of the TextArea component.</param>
        public AIPromptPromptTextAreaSettingsBuilder InputMode(string value)
        {
            container.InputMode = value;

            return this;
        }

        /// <summary>
        /// Configures the label settings of the TextArea component.
        /// </summary>
        /// <param name="configurator">The label configurator of the TextArea component.</param>
        public AIPromptPromptTextAreaSettingsBuilder Label(Action<AIPromptPromptTextAreaLabelSettingsBuilder> configurator)
        {
            // The label builder edits container.Label in place.
            configurator(new AIPromptPromptTextAreaLabelSettingsBuilder(container.Label));

            return this;
        }

        /// <summary>
        /// Specifies the maximum number of characters that will be allowed to be entered into the TextArea component input element.
        /// </summary>
        public AIPromptPromptTextAreaSettingsBuilder MaxLength(double value)
        {
            // Stored as a double with no range check, so a negative or fractional value is passed
            // through unchanged.
            container.MaxLength = value;

            return this;
        }

        /// <summary>
        /// Specifies the maximum number of rows shown at once before overflowing. Requires setting the Overflow option to Scroll.
        /// </summary>
        public AIPromptPromptTextAreaSettingsBuilder MaxRows(double value)
        {
            // Not checked against Rows; for example Rows 3 with MaxRows 2 is accepted as is.
            container.MaxRows = value;

            return this;
        }

        /// <summary>
        /// Specifies the placeholder of the TextArea component.
        /// </summary>
        public AIPromptPromptTextAreaSettingsBuilder Placeholder(string value)
        {
            // Separate from Messages.PromptPlaceholder, which this builder does not touch.
            container.Placeholder = value;

            return this;
        }

        /// <summary>
        /// Specifies the number of rows of the TextArea component.
        /// </summary>
        public AIPromptPromptTextAreaSettingsBuilder Rows(double value)
        {
            container.Rows = value;

            return this;
        }

        /// <summary>
        /// Specifies the fill mode of the TextArea component.
        /// </summary>
        /// <param name="value">The fill mode of the TextArea component.</param>
        public AIPromptPromptTextAreaSettingsBuilder FillMode(FillMode value)
        {
            container.FillMode = value;

            return this;
        }

        /// <summary>
        /// Specifies the overflow mode of the TextArea component.
        /// </summary>
        /// <param name="value">The overflow mode of the TextArea component.</param>
        public AIPromptPromptTextAreaSettingsBuilder Overflow(TextAreaOverflow value)
        {
            // Setting Overflow does not set MaxRows, nor the other way round; each must be called
            // on its own.
            container.Overflow = value;

            return this;
        }

        /// <summary>
        /// Specifies the resize mode of the TextArea component.
        /// </summary>
        /// <param name="value">The resize mode of the TextArea component.</param>
        public AIPromptPromptTextAreaSettingsBuilder Resize(TextAreaResize value)
        {
            container.Resize = value;

            return this;
        }

        /// <summary>
        /// Specifies the rounded mode of the TextArea component.
        /// </summary>
        /// <param name="value">The rounded mode of the TextArea component.</param>
        public AIPromptPromptTextAreaSettingsBuilder Rounded(Rounded value)
        {
            container.Rounded = value;

            return this;
        }

        /// <summary>
        /// Specifies the size of the TextArea component.
        /// </summary>
        /// <param name="value">The size of the TextArea component.</param>
        public AIPromptPromptTextAreaSettingsBuilder Size(ComponentSize value)
        {
            container.Size = value;

            return this;
        }
    }
}
