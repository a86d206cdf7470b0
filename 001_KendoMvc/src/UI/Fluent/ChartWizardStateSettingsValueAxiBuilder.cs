/*
 * Configures one value-axis settings object. Labels and Title pass its existing child objects to
 * child builders that run at once, Reverse is set directly, and every method returns the builder
 * for chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateSettingsValueAxiBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateSettingsValueAxi container;

        public ChartWizardStateSettingsValueAxiBuilder(ChartWizardStateSettingsValueAxi settings)
        {
            container = settings;
        }

        public ChartWizardStateSettingsValueAxiBuilder<T> Labels(Action<ChartWizardStateValueAxiLabelsSettingsBuilder<T>> configurator)
        {
            configurator.Invoke(new ChartWizardStateValueAxiLabelsSettingsBuilder<T>(container.Labels));
            return this;
        }

        public ChartWizardStateSettingsValueAxiBuilder<T> Reverse(bool value)
        {
            container.Reverse = value;
            return this;
        }

        /// <summary>
        /// The configurator edits container.Title in place, so several Title calls build on each
        /// other rather than starting over.
        /// </summary>
        public ChartWizardStateSettingsValueAxiBuilder<T> Title(Action<ChartWizardStateValueAxiTitleSettingsBuilder<T>> configurator)
        {
            configurator.Invoke(new ChartWizardStateValueAxiTitleSettingsBuilder<T>(container.Title));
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
