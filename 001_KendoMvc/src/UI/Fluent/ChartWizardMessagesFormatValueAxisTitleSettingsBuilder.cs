/*
 * Sets the text strings of a value-axis title message object; it is the builder the value-axis
 * builder's Title method hands to its configurator. Each method assigns one string property of the
 * container and returns this builder, so calls chain. Values are stored exactly as given, with no
 * check for null or empty, and if a setter is called twice the last value wins.
 */
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardMessagesFormatValueAxisTitleSettings"/>.
    /// </summary>
    public class ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// Every setter writes into this object, which the value-axis builder gets from its own
        /// container's Title.
        /// </summary>
        private readonly ChartWizardMessagesFormatValueAxisTitleSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardMessagesFormatValueAxisTitleSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardMessagesFormatValueAxisTitleSettingsBuilder(ChartWizardMessagesFormatValueAxisTitleSettings settings)
        {
            this.container = settings;
        }

        public ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T> Text(string value)
        {
            container.Text = value;

            return this;
        }
        /// <summary>
        /// Placeholder is a separate property from Text; setting one leaves the other untouched.
        /// </summary>
        public ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T> Placeholder(string value)
        {
            container.Placeholder = value;

            return this;
        }
        public ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T> Font(string value)
        {
            container.Font = value;

            return this;
        }
        /// <summary>
        /// FontPlaceholder is stored apart from Font, just as SizePlaceholder is apart from Size.
        /// </summary>
        public ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T> FontPlaceholder(string value)
        {
            container.FontPlaceholder = value;

            return this;
        }
        public ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T> Size(string value)
        {
            container.Size = value;

            return this;
        }
        public ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T> SizePlaceholder(string value)
        {
            container.SizePlaceholder = value;

            return this;
        }
        public ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T> Color(string value)
        {
            container.Color = value;

            // Color closes the chain like every other setter, returning this builder.
            return this;
        }
    }
}
