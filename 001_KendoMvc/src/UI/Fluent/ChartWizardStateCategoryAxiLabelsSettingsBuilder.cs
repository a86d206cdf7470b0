/*
 * Sets the state for category-axis labels: color, font and format strings, a rotation number and a
 * visibility flag. Each method writes one property of the wrapped container and returns this
 * builder, so calls chain and the last call for a property wins. No value is checked or converted
 * on the way in.
 */
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardStateCategoryAxiLabelsSettings"/>.
    /// </summary>
    public class ChartWizardStateCategoryAxiLabelsSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The only state; all five setters write into it.
        /// </summary>
        private readonly ChartWizardStateCategoryAxiLabelsSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardStateCategoryAxiLabelsSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardStateCategoryAxiLabelsSettingsBuilder(ChartWizardStateCategoryAxiLabelsSettings settings)
        {
            this.container = settings;
        }

        public ChartWizardStateCategoryAxiLabelsSettingsBuilder<T> Color(string value)
        {
            container.Color = value;

            return this;
        }
        public ChartWizardStateCategoryAxiLabelsSettingsBuilder<T> Font(string value)
        {
            container.Font = value;

            return this;
        }
        public ChartWizardStateCategoryAxiLabelsSettingsBuilder<T> Format(string value)
        {
            container.Format = value;

            return this;
        }
        /// <summary>
        /// The double is stored as given with no range check, so Rotation(-45) stores -45 and
        /// Rotation(720) stores 720.
        /// </summary>
        public ChartWizardStateCategoryAxiLabelsSettingsBuilder<T> Rotation(double value)
        {
            container.Rotation = value;

            return this;
        }
        /// <summary>
        /// Visible(false) stores false explicitly.
        /// </summary>
        public ChartWizardStateCategoryAxiLabelsSettingsBuilder<T> Visible(bool value)
        {
            container.Visible = value;

            return this;
        }
    }
}
