using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardMessagesWindowSettings"/>.
    /// </summary>
    public class ChartWizardMessagesWindowSettingsBuilder<T> : 
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The window settings object is edited in place, and this builder sets only its title
        /// text.
        /// </summary>
        private readonly ChartWizardMessagesWindowSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardMessagesWindowSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardMessagesWindowSettingsBuilder(ChartWizardMessagesWindowSettings settings)
        {
            this.container = settings;
        }

        /// <summary>
        /// The value is stored as given, with no trimming or null check; a later call replaces it.
        /// </summary>
        public ChartWizardMessagesWindowSettingsBuilder<T> Title(string value)
        {
            container.Title = value;

            return this;
        }
    }
}
