/*
 * Creates initial-series entries in a caller-owned list: each Add appends a fresh
 * ChartWizardStateSettingsInitialSerie and then returns a builder bound to it, so entries appear
 * in call order and are configured after being added.
 */
using System;
using System.Collections.Generic;


namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateSettingsInitialSerieFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<ChartWizardStateSettingsInitialSerie> container;

        public ChartWizardStateSettingsInitialSerieFactory(List<ChartWizardStateSettingsInitialSerie> container)
        {
            this.container = container;
        }

        public virtual ChartWizardStateSettingsInitialSerieBuilder<T> Add()
        {
            var settings = new ChartWizardStateSettingsInitialSerie();
            container.Add(settings);

            return new ChartWizardStateSettingsInitialSerieBuilder<T>(settings);
        }

        #region Hide object members
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
