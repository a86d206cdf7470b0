using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="ChartWizardStateAreaMarginSettings"/>.
    /// </summary>
    public class ChartWizardStateAreaMarginSettingsBuilder<T> :
        IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// The four sides are set on their own, and a side that is never called keeps whatever the
        /// settings object already holds.
        /// </summary>
        private readonly ChartWizardStateAreaMarginSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartWizardStateAreaMarginSettingsBuilder{T}" /> class.
        /// </summary>
        /// <param name="settings">The settings object that is being configured.</param>
        public ChartWizardStateAreaMarginSettingsBuilder(ChartWizardStateAreaMarginSettings settings)
        {
            this.container = settings;
        }

        /// <summary>
        /// Any double is accepted as is: negatives, NaN and infinity pass through unchecked.
        /// </summary>
        public ChartWizardStateAreaMarginSettingsBuilder<T> Bottom(double value)
        {
            container.Bottom = value;

            return this;
        }
        public ChartWizardStateAreaMarginSettingsBuilder<T> Left(double value)
        {
            container.Left = value;

            return this;
        }
        public ChartWizardStateAreaMarginSettingsBuilder<T> Right(double value)
        {
            container.Right = value;

            return this;
        }
        public ChartWizardStateAreaMarginSettingsBuilder<T> Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
