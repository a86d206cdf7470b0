/*
 * Each Add appends a new ChartWizardStateSettingsValueAxi to the list passed in and returns a
 * builder for that entry only, so value axes follow call order and the list stays owned by the
 * caller.
 */
using System;
using System.Collections.Generic;


namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateSettingsValueAxiFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<ChartWizardStateSettingsValueAxi> container;

        public ChartWizardStateSettingsValueAxiFactory(List<ChartWizardStateSettingsValueAxi> container)
        {
            this.container = container;
        }

        public virtual ChartWizardStateSettingsValueAxiBuilder<T> Add()
        {
            var settings = new ChartWizardStateSettingsValueAxi();
            container.Add(settings);

            return new ChartWizardStateSettingsValueAxiBuilder<T>(settings);
        }

        #region Hide object members
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
