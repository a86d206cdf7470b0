/*
 * Configures one category-axis settings object held in a list elsewhere. Labels and Title hand its
 * existing child objects to child builders, and T is only passed on to them, so every builder in a
 * chain shares one model type.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartWizardStateSettingsCategoryAxiBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartWizardStateSettingsCategoryAxi container;

        public ChartWizardStateSettingsCategoryAxiBuilder(ChartWizardStateSettingsCategoryAxi settings)
        {
            container = settings;
        }

        /// <summary>
        /// Runs the configurator at once against the existing Labels object, so repeated calls
        /// build on earlier edits instead of resetting them.
        /// </summary>
        public ChartWizardStateSettingsCategoryAxiBuilder<T> Labels(Action<ChartWizardStateCategoryAxiLabelsSettingsBuilder<T>> configurator)
        {
            configurator.Invoke(new ChartWizardStateCategoryAxiLabelsSettingsBuilder<T>(container.Labels));
            return this;
        }

        public ChartWizardStateSettingsCategoryAxiBuilder<T> Title(Action<ChartWizardStateCategoryAxiTitleSettingsBuilder<T>> configurator)
        {
            configurator.Invoke(new ChartWizardStateCategoryAxiTitleSettingsBuilder<T>(container.Title));
            return this;
        }

        public ChartWizardStateSettingsCategoryAxiBuilder<T> Reverse(bool value)
        {
            container.Reverse = value;
            return this;
        }

        /// <summary>
        /// Replaces the categories with the given array; a call with no arguments stores an empty
        /// array.
        /// </summary>
        public ChartWizardStateSettingsCategoryAxiBuilder<T> Categories(params string[] value)
        {
            container.Categories = value;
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
