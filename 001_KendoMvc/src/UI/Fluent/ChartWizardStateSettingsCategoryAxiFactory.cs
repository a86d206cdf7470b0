/*
 * Adds category-axis entries to a list owned by the caller: each Add appends a new settings object
 * and returns a builder bound to that object alone, so list order follows call order.
 */
using System;
using System.Collections.Generic;


namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateSettingsCategoryAxiFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<ChartWizardStateSettingsCategoryAxi> container;

        public ChartWizardStateSettingsCategoryAxiFactory(List<ChartWizardStateSettingsCategoryAxi> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Virtual, so a subclass can override how entries are created.
        /// </summary>
        public virtual ChartWizardStateSettingsCategoryAxiBuilder<T> Add()
        {
            var settings = new ChartWizardStateSettingsCategoryAxi();
            container.Add(settings);

            return new ChartWizardStateSettingsCategoryAxiBuilder<T>(settings);
        }

        #region Hide object members
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
