/*
 * Sets the color and font strings of legend label state by chained calls, each writing one
 * container property and returning this builder.
 */
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardStateLegendLabelsSettings"/>.
    /// </summary>
    public class ChartWizardStateLegendLabelsSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// Read by both setters; assigned once in the constructor.
        /// </summary>
        private readonly ChartWizardStateLegendLabelsSettings container;


        public ChartWizardStateLegendLabelsSettingsBuilder(ChartWizardStateLegendLabelsSettings settings)
        {
            this.container = settings;
        }

        public ChartWizardStateLegendLabelsSettingsBuilder<T> Color(string value)
        {
            container.Color = value;

            return this;
        }
        /// <summary>
        /// The font string is stored as given, unchecked; the last call wins.
        /// </summary>
        public ChartWizardStateLegendLabelsSettingsBuilder<T> Font(string value)
        {
            container.Font = value;

            return this;
        }
    }
}
