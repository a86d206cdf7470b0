using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder over the area settings of the wizard state.
    /// </summary>
    public class ChartWizardStateAreaSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateAreaSettings container;

        public ChartWizardStateAreaSettingsBuilder(ChartWizardStateAreaSettings settings)
        {
            container = settings;
        }

        public ChartWizardStateAreaSettingsBuilder<T> Background(string value)
        {
            container.Background = value;
            return this;
        }

        /// <summary>
        /// One margin for all sides; used only when no side is set.
        /// </summary>
        public ChartWizardStateAreaSettingsBuilder<T> Margin(int value)
        {
            container.AllMarginValue = value;
            return this;
        }

        public ChartWizardStateAreaSettingsBuilder<T> Margin(Action<ChartWizardStateAreaMarginSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardStateAreaMarginSettingsBuilder<T>(container.Margin));
            return this;
        }

        #region Hide object members
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
