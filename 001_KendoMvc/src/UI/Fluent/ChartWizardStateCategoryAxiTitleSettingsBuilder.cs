using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardStateCategoryAxiTitleSettings"/>.
    /// </summary>
    public class ChartWizardStateCategoryAxiTitleSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The title object is edited in place; color, font and text are independent strings that
        /// are not checked.
        /// </summary>
        private readonly ChartWizardStateCategoryAxiTitleSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardStateCategoryAxiTitleSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardStateCategoryAxiTitleSettingsBuilder(ChartWizardStateCategoryAxiTitleSettings settings)
        {
            this.container = settings;
        }

        public ChartWizardStateCategoryAxiTitleSettingsBuilder<T> Color(string value)
        {
            container.Color = value;

            return this;
        }
        public ChartWizardStateCategoryAxiTitleSettingsBuilder<T> Font(string value)
        {
            container.Font = value;

            return this;
        }
        /// <summary>
        /// Null or empty text is stored unchanged. The last call wins.
        /// </summary>
        public ChartWizardStateCategoryAxiTitleSettingsBuilder<T> Text(string value)
        {
            container.Text = value;

            return this;
        }
    }
}
