/*
 * Fluent setup of the legend in the wizard state. Visible and Position write their values straight
 * onto the held container. Labels runs a delegate over a child builder wrapping the container's
 * own Labels object. Every method returns this, so calls chain and the last value set wins.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder over the legend settings of the wizard state.
    /// </summary>
    public class ChartWizardStateLegendSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateLegendSettings container;

        public ChartWizardStateLegendSettingsBuilder(ChartWizardStateLegendSettings settings)
        {
            container = settings;
        }

        public ChartWizardStateLegendSettingsBuilder<T> Labels(Action<ChartWizardStateLegendLabelsSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardStateLegendLabelsSettingsBuilder<T>(container.Labels));
            return this;
        }

        public ChartWizardStateLegendSettingsBuilder<T> Visible(bool value)
        {
            container.Visible = value;
            return this;
        }

        /// <summary>
        /// Stored unchecked; any ChartLegendPosition value, including one cast from an undefined
        /// integer, is kept as given.
        /// </summary>
        public ChartWizardStateLegendSettingsBuilder<T> Position(ChartLegendPosition value)
        {
            container.Position = value;
            return this;
        }

        #region Hide object members
        /// <summary>
        /// Explicit interface member; GetType() inside resolves to object.GetType, so there is no
        /// recursion.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
