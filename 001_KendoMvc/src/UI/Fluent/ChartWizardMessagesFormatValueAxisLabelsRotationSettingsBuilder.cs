using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardMessagesFormatValueAxisLabelsRotationSettings"/>.
    /// </summary>
    public class ChartWizardMessagesFormatValueAxisLabelsRotationSettingsBuilder<T> : 
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// Every setter writes straight into this object, so the caller that passed it in sees each
        /// change; nothing is copied and nothing is validated.
        /// </summary>
        private readonly ChartWizardMessagesFormatValueAxisLabelsRotationSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardMessagesFormatValueAxisLabelsRotationSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardMessagesFormatValueAxisLabelsRotationSettingsBuilder(ChartWizardMessagesFormatValueAxisLabelsRotationSettings settings)
        {
            this.container = settings;
        }

        /// <summary>
        /// Null is stored as given. A later call overwrites an earlier one, so the last value wins.
        /// </summary>
        public ChartWizardMessagesFormatValueAxisLabelsRotationSettingsBuilder<T> Text(string value)
        {
            container.Text = value;

            return this;
        }
        /// <summary>
        /// Stored as a string, not a number or flag, since it is a display text like the other
        /// messages here.
        /// </summary>
        public ChartWizardMessagesFormatValueAxisLabelsRotationSettingsBuilder<T> Auto(string value)
        {
            container.Auto = value;

            return this;
        }
    }
}
