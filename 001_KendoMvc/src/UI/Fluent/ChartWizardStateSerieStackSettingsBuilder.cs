using Kendo.Mvc.Infrastructure;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardStateSerieStackSettings"/>.
    /// </summary>
    public class ChartWizardStateSerieStackSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The settings object is edited in place. Only the stack type can be set through this
        /// builder.
        /// </summary>
        private readonly ChartWizardStateSerieStackSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardStateSerieStackSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardStateSerieStackSettingsBuilder(ChartWizardStateSerieStackSettings settings)
        {
            this.container = settings;
        }

        /// <summary>
        /// The enum value is stored without a range check; a later call replaces an earlier one.
        /// </summary>
        public ChartWizardStateSerieStackSettingsBuilder<T> Type(ChartStackType value)
        {
            container.Type = value;

            return this;
        }
    }
}
