/*
 * Appends a new ChartWizardStateSettingsSerie to the caller's list on each Add and returns a
 * builder bound to that entry, so series are kept in call order and each builder edits only its
 * own entry.
 */
using System;
using System.Collections.Generic;


namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateSettingsSerieFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<ChartWizardStateSettingsSerie> container;

        public ChartWizardStateSettingsSerieFactory(List<ChartWizardStateSettingsSerie> container)
        {
            this.container = container;
        }

        public virtual ChartWizardStateSettingsSerieBuilder<T> Add()
        {
            var settings = new ChartWizardStateSettingsSerie();
            container.Add(settings);

            return new ChartWizardStateSettingsSerieBuilder<T>(settings);
        }

        #region Hide object members
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
