using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardMessagesFormatXAxisSettings"/>.
    /// </summary>
    public class ChartWizardMessagesFormatXAxisSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The settings object is edited in place. This builder only exposes ExpandText, unlike the
        /// value-axis builder, which also has Title and Labels.
        /// </summary>
        private readonly ChartWizardMessagesFormatXAxisSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardMessagesFormatXAxisSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardMessagesFormatXAxisSettingsBuilder(ChartWizardMessagesFormatXAxisSettings settings)
        {
            this.container = settings;
        }

        /// <summary>
        /// The string is stored unchanged, null included. The last call wins when it is set more
        /// than once.
        /// </summary>
        public ChartWizardMessagesFormatXAxisSettingsBuilder<T> ExpandText(string value)
        {
            container.ExpandText = value;

            return this;
        }
    }
}
