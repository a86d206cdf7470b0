using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardStateInitialSerieLabelsSettings"/>.
    /// </summary>
    public class ChartWizardStateInitialSerieLabelsSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The settings object is edited in place. Only the visibility flag can be set through this
        /// builder.
        /// </summary>
        private readonly ChartWizardStateInitialSerieLabelsSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardStateInitialSerieLabelsSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardStateInitialSerieLabelsSettingsBuilder(ChartWizardStateInitialSerieLabelsSettings settings)
        {
            this.container = settings;
        }

        /// <summary>
        /// When this is never called, Visible keeps whatever the settings object already held.
        /// </summary>
        public ChartWizardStateInitialSerieLabelsSettingsBuilder<T> Visible(bool value)
        {
            container.Visible = value;

            return this;
        }
    }
}
