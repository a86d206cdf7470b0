using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardMessagesFormatYAxisSettings"/>.
    /// </summary>
    public class ChartWizardMessagesFormatYAxisSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The settings object is edited in place. Like the X-axis builder, this one only sets
        /// ExpandText.
        /// </summary>
        private readonly ChartWizardMessagesFormatYAxisSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardMessagesFormatYAxisSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardMessagesFormatYAxisSettingsBuilder(ChartWizardMessagesFormatYAxisSettings settings)
        {
            this.container = settings;
        }

        /// <summary>
        /// The string is stored unchanged, null included. The last call wins when it is set more
        /// than once.
        /// </summary>
        public ChartWizardMessagesFormatYAxisSettingsBuilder<T> ExpandText(string value)
        {
            container.ExpandText = value;

            return this;
        }
    }
}
