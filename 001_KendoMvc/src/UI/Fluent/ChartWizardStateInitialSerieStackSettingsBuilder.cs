using Kendo.Mvc.Infrastructure;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardStateInitialSerieStackSettings"/>.
    /// </summary>
    public class ChartWizardStateInitialSerieStackSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The settings object is edited in place. Only the stack type can be set through this
        /// builder.
        /// </summary>
        private readonly ChartWizardStateInitialSerieStackSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardStateInitialSerieStackSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardStateInitialSerieStackSettingsBuilder(ChartWizardStateInitialSerieStackSettings settings)
        {
            this.container = settings;
        }

        /// <summary>
        /// The enum value is stored without a range check, so a cast integer outside ChartStackType
        /// is kept too.
        /// </summary>
        public ChartWizardStateInitialSerieStackSettingsBuilder<T> Type(ChartStackType value)
        {
            container.Type = value;

            return this;
        }
    }
}
