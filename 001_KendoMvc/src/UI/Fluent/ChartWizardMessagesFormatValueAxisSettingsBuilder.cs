/*
 * Fills in a value-axis messages settings object through chained calls: ExpandText stores a
 * string, while Title and Labels hand the container's Title and Labels sub-objects to their own
 * builders. Every method works on the one container given to the constructor and returns this same
 * builder, so calls chain in any order. The nested configurators run at once, inside the call, so
 * by the time Title or Labels returns, its changes are already in the sub-object.
 */
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardMessagesFormatValueAxisSettings"/>.
    /// </summary>
    public class ChartWizardMessagesFormatValueAxisSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The builder's only state, set once in the constructor and read by every method.
        /// </summary>
        private readonly ChartWizardMessagesFormatValueAxisSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardMessagesFormatValueAxisSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardMessagesFormatValueAxisSettingsBuilder(ChartWizardMessagesFormatValueAxisSettings settings)
        {
            this.container = settings;
        }

        public ChartWizardMessagesFormatValueAxisSettingsBuilder<T> ExpandText(string value)
        {
            container.ExpandText = value;

            return this;
        }
        public ChartWizardMessagesFormatValueAxisSettingsBuilder<T> Title(Action<ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T>> configurator)
        {
            // The configurator runs here, synchronously; passing a null Action throws a
            // NullReferenceException when it is invoked.
            configurator(new ChartWizardMessagesFormatValueAxisTitleSettingsBuilder<T>(container.Title));

            return this;
        }

        public ChartWizardMessagesFormatValueAxisSettingsBuilder<T> Labels(Action<ChartWizardMessagesFormatValueAxisLabelsSettingsBuilder<T>> configurator)
        {
            // Same pattern as Title, but for container.Labels, so each call configures the same
            // Labels object again rather than a new one.
            configurator(new ChartWizardMessagesFormatValueAxisLabelsSettingsBuilder<T>(container.Labels));

            return this;
        }
    }
}
